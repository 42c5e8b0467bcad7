/*
 * Builds view models for wizard quick-seat blocks. Each block gets a banners view model, a filter
 * view model chosen by block type, an access-rule view model and the shared messenger. The filter
 * is either a table wizard or a tournament wizard filter, each with a new GameFilterViewModel over
 * the games service for that block type. Only wizard types are offered, because the inherited list
 * of block types is filtered.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View
{
    internal class QuickSeatWizardBlockUiTypeViewFactory : FilterQuickSeatUiTypeViewFactory
    {
        public QuickSeatWizardBlockUiTypeViewFactory(QuickSeatGamesServicesFactory quickSeatGamesServicesFactory, PlayerAccessRuleNavigationService playerAccessRuleNavigationService, 
            ServerFormatProvider provider, IMessenger messenger) 
            : base(quickSeatGamesServicesFactory, playerAccessRuleNavigationService, provider, messenger)
        {
        }

        public override QuickSeatBlockViewModel CreateQuickSeatBlockViewModel(QuickSeatBlockType quickSeatBlockType) => 
            new QuickSeatWizardBlockViewModel(new QuickSeatBannersContentViewModel(Messenger),
                CreateFilterModel(quickSeatBlockType), CreateAccessRuleViewModel(), Messenger
            );

        /// <summary>
        /// Looks up the games service for the block type and uses it for both the game filter and
        /// the block filter.
        /// </summary>
        private IQuickSeatBlockFilterViewModel CreateFilterModel(QuickSeatBlockType quickSeatBlockType)
        {
            var quickSeatGamesService = QuickSeatGamesServicesFactory.GetGameService(quickSeatBlockType);
            if (QuickSeatBlockTypes.IsTableWizardType(quickSeatBlockType))
                return new QuickSeatTableWizardBlockFilterViewModel(new GameFilterViewModel(quickSeatGamesService), quickSeatGamesService, 
                    Provider);
            if (QuickSeatBlockTypes.IsTournamentWizardType(quickSeatBlockType))
                return new QuickSeatTournamentWizardBlockFilterViewModel(new GameFilterViewModel(quickSeatGamesService), quickSeatGamesService,
                    Provider);
            // Any type that is neither a table wizard nor a tournament wizard throws
            // ArgumentOutOfRangeException.
            throw new ArgumentOutOfRangeException(nameof(quickSeatBlockType), quickSeatBlockType, null);
        }

        protected override IEnumerable<QuickSeatBlockType> GetQuickSeatBlockTypes(QuickSeatInitData quickSeatInitData)
            =>base.GetQuickSeatBlockTypes(quickSeatInitData).Where(quickSeatBlockType => QuickSeatBlockTypes.IsWizardType(quickSeatBlockType));
    }
}
