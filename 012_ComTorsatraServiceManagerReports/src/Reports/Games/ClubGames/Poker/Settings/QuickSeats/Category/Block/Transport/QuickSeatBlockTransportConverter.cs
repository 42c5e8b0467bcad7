/*
 * Converts quick seat blocks between their transport form and the report model in both directions.
 * The conversion uses the id tables held in the session data constants. Create resolves each
 * transport block's type GUID to an enum, builds a list, wizard or direct link model, then sets
 * the access rule. ConvertToTransport writes the common fields, the filter only for filter blocks,
 * and the banners. Both public entry points read the same four constant tables once per call and
 * pass them down to the per-block helpers, so both directions resolve GUIDs and enums against the
 * same tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Transport
{
    internal static class QuickSeatBlockTransportConverter
    {
        /// <summary>
        /// Converts every transport block in array order. ToList runs the conversion at once, so an
        /// unknown block type throws here rather than on later enumeration. A null array makes
        /// Select throw ArgumentNullException.
        /// </summary>
        public static IReadOnlyList<QuickSeatBlock> Create(this TQuickSeatBlock[] tBlocks, BLSessionData sessionData)
        {
            var constants = sessionData.Constants;
            return tBlocks.Select(tBlock =>
                tBlock.Create(constants.QuickSeatBlockFieldIds, constants.QuickSeatBlockTypes,
                    constants.QuickSeatBlockStatuses, constants.MessageInternalLinkTypes)).ToList();
        }

        private static QuickSeatBlock Create(this TQuickSeatBlock tBlock, QuickSeatBlockFieldIds quickSeatBlockFieldIds,
            QuickSeatBlockTypeIds quickSeatBlockTypeIds, QuickSeatBlockStatusIds quickSeatBlockStatusIds,
            BLMessageInternalLinkTypes internalLinkTypes)
        {
            // The type GUID is resolved to the enum here only to pick the builder; the list and
            // wizard builders resolve it again for their constructors.
            var quickSeatBlockType = new QuickSeatBlockTypeEnumConverter(quickSeatBlockTypeIds).CreateEnum(tBlock.type.GetBaseGUID());

            QuickSeatBlock createQuickSeatBlock;
            // Dispatch order is list, wizard, direct link. A type that none of the three checks
            // accepts raises ArgumentOutOfRangeException, which aborts the conversion of the whole
            // array.
            if (QuickSeatBlockTypes.IsListType(quickSeatBlockType))
                createQuickSeatBlock = tBlock.CreateGamesListQuickSeatBlock(quickSeatBlockFieldIds, quickSeatBlockTypeIds, quickSeatBlockStatusIds);
            else if (QuickSeatBlockTypes.IsWizardType(quickSeatBlockType))
                createQuickSeatBlock = tBlock.CreateSeatingWizardFilterBlock(quickSeatBlockFieldIds, quickSeatBlockTypeIds, quickSeatBlockStatusIds);
            else if(QuickSeatBlockTypes.IsDirectLinkType(quickSeatBlockType))
                createQuickSeatBlock = tBlock.CreateDirectLinkBlock(quickSeatBlockStatusIds, internalLinkTypes);
            else
                throw new ArgumentOutOfRangeException(nameof(quickSeatBlockType));
            // The access rule is set after construction because none of the constructor calls pass
            // it, and it is applied the same way to every block kind.
            createQuickSeatBlock.AccessRule = tBlock.accessRule.GetBaseGUID();

            return createQuickSeatBlock;
        }

        private static QuickSeatListBlock CreateGamesListQuickSeatBlock(this TQuickSeatBlock tBlock, QuickSeatBlockFieldIds quickSeatBlockFieldIds,
            QuickSeatBlockTypeIds quickSeatBlockTypeIds, QuickSeatBlockStatusIds quickSeatBlockStatusIds)
        {
            var quickSeatListBlock =
                new QuickSeatListBlock(
                    tBlock.guid.GetBaseGUID(), 
                    tBlock.name,
                    new QuickSeatBlockTypeEnumConverter(quickSeatBlockTypeIds).CreateEnum(tBlock.type.GetBaseGUID()), 
                    new QuickSeatBlockStatusEnumConverter(quickSeatBlockStatusIds).CreateEnum(tBlock.status.GetBaseGUID()),
                    tBlock.banners.CreateQuickSeatBanners());

            // Init fills the block's own Filter object in place from the transport filter, passing
            // the field id table along.
            QuickSeatBlockFilterTransportConverter.Init(quickSeatListBlock.Filter, tBlock.filter!, quickSeatBlockFieldIds);

            return quickSeatListBlock;
        }

        private static QuickSeatWizardBlock CreateSeatingWizardFilterBlock(this TQuickSeatBlock tBlock, QuickSeatBlockFieldIds quickSeatBlockFieldIds,
            QuickSeatBlockTypeIds quickSeatBlockTypeIds, QuickSeatBlockStatusIds quickSeatBlockStatusIds)
        {
            var quickSeatWizardBlock = new QuickSeatWizardBlock(
                tBlock.guid.GetBaseGUID(), 
                tBlock.name,
                new QuickSeatBlockTypeEnumConverter(quickSeatBlockTypeIds).CreateEnum(tBlock.type.GetBaseGUID()),
                new QuickSeatBlockStatusEnumConverter(quickSeatBlockStatusIds).CreateEnum(tBlock.status.GetBaseGUID()),
                tBlock.banners.CreateQuickSeatBanners());
            
            // This is the same filter filling as for the list block; list and wizard blocks differ
            // only in the model class built.
            QuickSeatBlockFilterTransportConverter.Init(quickSeatWizardBlock.Filter,tBlock.filter!, quickSeatBlockFieldIds);

            return quickSeatWizardBlock;
        }

        /// <summary>
        /// Direct link blocks take no type or filter. Their banners are converted with the internal
        /// link types rather than through CreateQuickSeatBanners.
        /// </summary>
        private static QuickSeatBlock CreateDirectLinkBlock(this TQuickSeatBlock tBlock, QuickSeatBlockStatusIds quickSeatBlockStatusIds,
            BLMessageInternalLinkTypes internalLinkTypes)
            => new DirectLinkQuickSeatBlock(tBlock.guid.GetBaseGUID(), tBlock.name,
                new QuickSeatBlockStatusEnumConverter(quickSeatBlockStatusIds).CreateEnum(tBlock.status.GetBaseGUID()),
                tBlock.banners.CreateDirectLinkBanners(internalLinkTypes));

        /// <summary>
        /// This is the reverse of the public Create: each model block becomes one transport block,
        /// returned as an array in list order.
        /// </summary>
        public static TQuickSeatBlock[] ConvertToTransport(this IReadOnlyList<QuickSeatBlock> quickSeatBlocks, BLSessionData sessionData)
        {
            var constants = sessionData.Constants;
            return quickSeatBlocks.Select(quickSeatBlock =>
                quickSeatBlock.ConvertToTransport(constants.QuickSeatBlockFieldIds, constants.QuickSeatBlockTypes,
                    constants.QuickSeatBlockStatuses, constants.MessageInternalLinkTypes)).ToArray();
        }

        private static TQuickSeatBlock ConvertToTransport(this QuickSeatBlock quickSeatBlock, QuickSeatBlockFieldIds quickSeatBlockFieldIds,
            QuickSeatBlockTypeIds quickSeatBlockTypeIds, QuickSeatBlockStatusIds quickSeatBlockStatusIds,
            BLMessageInternalLinkTypes internalLinkTypes)
        {
            // Status and type enums are turned back into ids through the same enum converters that
            // Create uses, then wrapped with PrepareGuid like the id and access rule.
            var tQuickSeatBlock = new TQuickSeatBlock
            {
                guid = quickSeatBlock.Id.PrepareGuid(),
                name = quickSeatBlock.Name,
                accessRule = quickSeatBlock.AccessRule.PrepareGuid(),
                status = new QuickSeatBlockStatusEnumConverter(quickSeatBlockStatusIds).CreateId(quickSeatBlock.Status).PrepareGuid(),
                type = new QuickSeatBlockTypeEnumConverter(quickSeatBlockTypeIds).CreateId(quickSeatBlock.QuickSeatBlockType).PrepareGuid(),
            };

            // Only blocks deriving from QuickSeatFilterBlock get a filter; any other block leaves
            // the transport filter at its default.
            if (quickSeatBlock is QuickSeatFilterBlock quickSeatListType)
                tQuickSeatBlock.filter = quickSeatListType.Filter.ConvertToTransport(quickSeatBlockFieldIds);
            // Banners are written for every block kind, passing the internal link types.
            tQuickSeatBlock.banners = quickSeatBlock.Banners.ConvertToTransport(internalLinkTypes);

            return tQuickSeatBlock;
        }
    }
}
