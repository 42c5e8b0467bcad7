/*
 * Builds the view models for list-style quick seat blocks. It narrows the inherited menu to block
 * types that QuickSeatBlockTypes.IsListType accepts. For a chosen type it assembles a
 * QuickSeatListBlockViewModel from a new banners view model, a filter view model picked by type
 * and the inherited access-rule view model, all sharing the factory's messenger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List.View
{
    internal class QuickSeatListUiTypeViewFactory : FilterQuickSeatUiTypeViewFactory
    {
        public QuickSeatListUiTypeViewFactory(QuickSeatGamesServicesFactory quickSeatGamesServicesFactory, PlayerAccessRuleNavigationService playerAccessRuleNavigationService, ServerFormatProvider provider, IMessenger messenger)
            : base(quickSeatGamesServicesFactory, playerAccessRuleNavigationService, provider, messenger)
        {
        }

        public override QuickSeatBlockViewModel CreateQuickSeatBlockViewModel(QuickSeatBlockType quickSeatBlockType)
        {
            return new QuickSeatListBlockViewModel(new QuickSeatBannersContentViewModel(Messenger), CreateFilterModel(quickSeatBlockType), CreateAccessRuleViewModel(), Messenger);
        }


        /// <summary>
        /// Picks the filter view model by checking table list before tournament list; both get the
        /// game service that QuickSeatGamesServicesFactory returns for this type, plus the shared
        /// format provider. A type that neither check accepts throws ArgumentOutOfRangeException,
        /// so every type offered by GetQuickSeatBlockTypes must pass one of them.
        /// </summary>
        private IQuickSeatBlockFilterViewModel CreateFilterModel(QuickSeatBlockType quickSeatBlockType)
        {
            var gameService = QuickSeatGamesServicesFactory.GetGameService(quickSeatBlockType);

            if (QuickSeatBlockTypes.IsTableList(quickSeatBlockType))
                return new TableQuickSeatListBlockFilterViewModel(gameService, Provider);

            if (QuickSeatBlockTypes.IsTournamentList(quickSeatBlockType))
                return new TournamentQuickSeatListBlockFilterViewModel(gameService, Provider);

            throw new ArgumentOutOfRangeException(nameof(quickSeatBlockType), quickSeatBlockType, null);
        }

        protected override IEnumerable<QuickSeatBlockType> GetQuickSeatBlockTypes(QuickSeatInitData quickSeatInitData)
        {
            return base.GetQuickSeatBlockTypes(quickSeatInitData).Where(quickSeatBlockType => QuickSeatBlockTypes.IsListType(quickSeatBlockType));
        }
    }
}
