/*
 * Extends the shared wizard block filter view model with the one tournament-only setting, a
 * player-selectable currency buy-in cost range. Each override calls the base first and then
 * handles the buy-in cost, which is keyed on QuickSeatBlockField.TournamentBuyInCost, matching the
 * transport converter.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Range.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View
{
    internal class QuickSeatTournamentWizardBlockFilterViewModel : QuickSeatWizardBlockFilterViewModel<QuickSeatTournamentWizardFilter, QuickSeatTournamentWizardBlockFilterViewModel>
    {
        public QuickSeatTournamentWizardBlockFilterViewModel(GameFilterViewModel gameFilterViewModel, QuickSeatGamesService quickSeatGamesService, ServerFormatProvider provider)
            : base(gameFilterViewModel, quickSeatGamesService, provider)
        {
            // The buy-in cost editor is created once and exposed get-only, so every later call
            // works on this instance.
            BuyInCostViewModel = new SelectableByPlayerRangeFilterViewModel<decimal, CurrencyRangeViewModel>();
        }

        public SelectableByPlayerRangeFilterViewModel<decimal, CurrencyRangeViewModel> BuyInCostViewModel { get; }
        
        protected override void SetCurrencyFormat(IMoneyFormat moneyFormat)
        {
            // The currency format supplied through the base is applied to the buy-in cost range
            // editor.
            BuyInCostViewModel.Filter.MoneyFormat = moneyFormat;
        }
        
        protected override void InitFilters(QuickSeatBlockConfig quickSeatBlockConfig)
        {
            base.InitFilters(quickSeatBlockConfig);
            BuyInCostViewModel.Init(QuickSeatBlockField.TournamentBuyInCost, quickSeatBlockConfig);
        }

        public override void SetDefault()
        {
            base.SetDefault();

            // The default buy-in cost range is 0.1 to 100.
            BuyInCostViewModel.Filter.SetFromTo(0.1m, 100);
        }
        
        protected override void SetQuickSeatBlockFilter(QuickSeatTournamentWizardFilter filter)
        {
            base.SetQuickSeatBlockFilter(filter);

            // Loads either the range or the fixed value from the model's BuyInCost item, after the
            // shared fields are set.
            BuyInCostViewModel.SetFilter(filter.BuyInCost);
        }
        
        protected override void CopyState(QuickSeatTournamentWizardBlockFilterViewModel filterViewModel)
        {
            base.CopyState(filterViewModel);
            
            BuyInCostViewModel.CopyState(filterViewModel.BuyInCostViewModel);
        }

        protected override void Save(QuickSeatTournamentWizardFilter filter)
        {
            base.Save(filter);

            // Writes the editor's state back into the model's BuyInCost item, after the shared
            // fields are saved.
            BuyInCostViewModel.Save(filter.BuyInCost);
        }
    }
}
