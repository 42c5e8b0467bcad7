/*
 * Base factory for quick seat block views that carry filters. It keeps the games services factory,
 * format provider and messenger for subclasses and builds the menu. GetQuickSeatBlockTypes chooses
 * which block types appear, and GetMenuItems pairs each of them with its caption from
 * QuickSeatInitData.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View
{
    internal abstract class FilterQuickSeatUiTypeViewFactory : QuickSeatUiTypeViewFactory
    {
        protected FilterQuickSeatUiTypeViewFactory(QuickSeatGamesServicesFactory quickSeatGamesServicesFactory, PlayerAccessRuleNavigationService playerAccessRuleNavigationService, ServerFormatProvider provider, IMessenger messenger)
            :base(playerAccessRuleNavigationService)
        {
            QuickSeatGamesServicesFactory = quickSeatGamesServicesFactory;
            Provider = provider;
            Messenger = messenger;
        }

        protected QuickSeatGamesServicesFactory QuickSeatGamesServicesFactory { get; }

        protected ServerFormatProvider Provider { get; }
        protected IMessenger Messenger { get; }

        public override IReadOnlyList<(QuickSeatBlockType quickSeatBlockType, string menuItemName)> GetMenuItems(QuickSeatInitData quickSeatInitData)
        {
            // Each chosen type is used as a key into QuickSeatBlockTypes, so an override of
            // GetQuickSeatBlockTypes must only return types present there; ToList fixes the menu
            // at call time.
            return GetQuickSeatBlockTypes(quickSeatInitData).Select(quickSeatBlockType => GetFilterQuickSeatBlockContext(quickSeatBlockType, quickSeatInitData.QuickSeatBlockTypes[quickSeatBlockType]))
                .ToList();
        }

        private static (QuickSeatBlockType quickSeatBlockType, string header) GetFilterQuickSeatBlockContext(QuickSeatBlockType quickSeatBlockType, string quickSeatBlockTypeCaption)
        {
            return (quickSeatBlockType, quickSeatBlockTypeCaption);
        }

        /// <summary>
        /// Defaults to every type in the init data; subclasses filter this sequence to narrow the
        /// menu.
        /// </summary>
        protected virtual IEnumerable<QuickSeatBlockType> GetQuickSeatBlockTypes(QuickSeatInitData quickSeatInitData)
        {
            return quickSeatInitData.QuickSeatBlockTypes.Keys;
        }
    }
}
