/*
 * Builds one read-only report row for a quick seat block from its transport item, turning ids into
 * display text through session data, enum converters and server dictionaries. Deleted items keep
 * only what the base constructor sets. Every other item gets category, order, name, type and
 * status, while games, currencies, tag and attributes are filled only for list or wizard block
 * types and stay null otherwise. The display attributes name the grid columns and
 * GetOrderProperties fixes their order. CategoryId and Status carry no display attribute; the
 * status-change actions use them in their checks and filters.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report
{
    [ClassVersion("1.6")]
    internal class QuickSeatBlockReport : BLReportBase
    {
        protected QuickSeatBlockReport(TQuickSeatBlockListItem transport, IServer server)
            : base(transport, server)
        {
            // Deleted rows return before any lookup, so the category and status dictionaries are
            // never consulted for them.
            if (this.StatusState == ObjectStatus.Deleted)
                return;

            CategoryId = TLConverterBase.GetBaseGUID(transport.categoryId);
            // The category name is looked up by CategoryId in session data and copied when the row
            // is built.
            Category = SessionData.QuickSeatCategories[CategoryId].Name;
            Order = transport.order;

            Name = transport.name;
            
            // The block type decides only which game service is used and whether the game columns
            // are filled; the Type column shows the transport's own description instead.
            QuickSeatBlockType quickSeatBlockType = new QuickSeatBlockTypeEnumConverter(Constants.QuickSeatBlockTypes)
                .CreateEnum(TLConverterBase.GetBaseGUID(transport.blockType));

            QuickSeatType = transport.typeDescription;

            BLBaseGUID statusId = TLConverterBase.GetBaseGUID(transport.status);
            // The same status id yields both the enum the status actions compare and the text
            // shown in the Status column.
            Status = new QuickSeatBlockStatusEnumConverter(Constants.QuickSeatBlockStatuses).CreateEnum(statusId);
            StatusString = ServerDictionaries.GetDictionary("DYID_QUICKSEAT_BLOCK_STATUS")[statusId];

            AccessRule = transport.accessRuleName;

            if (QuickSeatBlockTypes.IsListType(quickSeatBlockType) || QuickSeatBlockTypes.IsWizardType(quickSeatBlockType))
            {
                // The service is chosen by block type, then it both sorts the transport games and
                // splits their attributes.
                QuickSeatGamesService gameService = new QuickSeatGamesServicesFactory(server).GetGameService(quickSeatBlockType);

                IReadOnlyList<BLBaseGame> quickSeatGames = gameService.GetSortedGames(transport.games);

                // Captions are deduplicated after sorting, so each keeps its first sorted
                // position; for example, games A, B, A give A, B.
                Games = quickSeatGames.Select(game => game.Caption)
                    .Distinct()
                    .ToList();
                
                Currencies = GetCurrencies(quickSeatGames);

                Tag = transport.tag;

                var splittedAttributes = gameService.SplitGameAttributes(transport.attributes.ConvertToDictionaryAttributes());
                Attributes = new QuickSeatAttributes(splittedAttributes.Item1, splittedAttributes.Item2);
            }
        }

        private QuickSeatBlockReport()
        {
        }
        
        /// <summary>
        /// Collects the games' distinct wallet ids, resolves them to wallet types, sorts them by
        /// the rank WalletAttributeSorter gives their wallet attribute and returns their short
        /// names.
        /// </summary>
        private IReadOnlyList<string> GetCurrencies(IReadOnlyList<BLBaseGame> games)
        {
            IReadOnlyList<BLBaseGUID> orderedWalletIds = games.Select(game => game.Wallet)
                .Distinct()
                .ToList();
            return SessionData.GetWalletTypes(orderedWalletIds)
                .Values.OrderBy(walletId => WalletAttributeSorter.OrderBy(walletId.WalletAttribute))
                .Select(wallet => wallet.ShortName)
                .ToList();
        }

        [DisplayText("Category")]
        [GroupBy(0)]
        public string Category { get; }

        [DisplayText("Order")]
        [DefaultHidden]
        [Sort]
        public int Order { get; }

        [DisplayText("Name")]
        public string Name { get; }

        [DisplayText("Type")]
        public string QuickSeatType { get; }

        [DisplayText("Status")]
        public string StatusString { get; }

        [DisplayText("Players filter")]
        public string AccessRule { get; }
        
        [DisplayText("Game")]
        public IReadOnlyList<string> Games { get; }

        [DisplayText("Tag filter")]
        public string Tag { get; }

        [DisplayText("Attribute")]
        public QuickSeatAttributes Attributes { get; }
        
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public IReadOnlyList<string> Currencies { get; }
        
        /// <summary>
        /// Has no column of its own. The bulk status actions require all selected rows to share
        /// this id, and edit and clone open the editor for it.
        /// </summary>
        public BLBaseGUID CategoryId { get; }
        
        public QuickSeatBlockStatus Status { get; }

        public override string GetCaption()
        {
            return "Quick seat";
        }

        public override string[] GetOrderProperties()
        {
            return new[] { nameof(Category), nameof(Order), nameof(Name), nameof(QuickSeatType), nameof(StatusString),
                nameof(AccessRule), nameof(Games), nameof(Attributes), nameof(Tag), nameof(Currencies) };
        }
    }
}
