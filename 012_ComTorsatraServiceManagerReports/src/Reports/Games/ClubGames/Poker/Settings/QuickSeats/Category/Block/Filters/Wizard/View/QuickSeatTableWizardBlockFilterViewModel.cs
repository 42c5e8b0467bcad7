/*
 * Extends the shared wizard block filter view model with the two table-only settings: a
 * player-selectable currency stakes range and a buy-in multiplier. Each override calls the base
 * first and then handles these extras, so shared fields are set, copied or saved before the table
 * ones. The stakes editor is initialised from the block config under QuickSeatBlockField.Stakes,
 * the same field the transport converter uses for stakes.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Range.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.View
{
    internal class QuickSeatTableWizardBlockFilterViewModel : QuickSeatWizardBlockFilterViewModel<QuickSeatTableWizardFilter, QuickSeatTableWizardBlockFilterViewModel>
    {
        private int buyInMultiplier;

        public QuickSeatTableWizardBlockFilterViewModel(GameFilterViewModel gameFilterViewModel, QuickSeatGamesService quickSeatGamesService, ServerFormatProvider provider)
            : base(gameFilterViewModel, quickSeatGamesService, provider)
        {
            // The stakes editor is created once and exposed get-only, so all later Init,
            // SetFilter, CopyState and Save calls work on this one instance.
            StakesViewModel = new SelectableByPlayerRangeFilterViewModel<decimal, CurrencyRangeViewModel>();
        }

        public SelectableByPlayerRangeFilterViewModel<decimal, CurrencyRangeViewModel> StakesViewModel { get; }

        public int BuyInMultiplier
        {
            get => buyInMultiplier;
            set => SetPropertyValue(ref buyInMultiplier, value);
        }

        protected override void SetCurrencyFormat(IMoneyFormat moneyFormat)
        {
            // The currency format supplied through the base is handed to the stakes range editor.
            StakesViewModel.Filter.MoneyFormat = moneyFormat;
        }

        protected override void InitFilters(QuickSeatBlockConfig quickSeatBlockConfig)
        {
            base.InitFilters(quickSeatBlockConfig);
            StakesViewModel.Init(QuickSeatBlockField.Stakes, quickSeatBlockConfig);
        }

        public override void SetDefault()
        {
            base.SetDefault();

            // Defaults: stakes from 0.1 to 100 and a multiplier of 100.
            StakesViewModel.Filter.SetFromTo(0.1m, 100);
            BuyInMultiplier = 100;
        }
        
        protected override void SetQuickSeatBlockFilter(QuickSeatTableWizardFilter filter)
        {
            base.SetQuickSeatBlockFilter(filter);

            StakesViewModel.SetFilter(filter.Stakes);
            // A null stored multiplier loads as 0, not as the default of 100.
            BuyInMultiplier = filter.BuyInMultiplier ?? 0;
        }
        
        protected override void CopyState(QuickSeatTableWizardBlockFilterViewModel filterViewModel)
        {
            base.CopyState(filterViewModel);
            
            StakesViewModel.CopyState(filterViewModel.StakesViewModel);
            BuyInMultiplier = filterViewModel.BuyInMultiplier;
        }
        
        protected override void Save(QuickSeatTableWizardFilter filter)
        {
            base.Save(filter);

            StakesViewModel.Save(filter.Stakes);
            // The multiplier is written back as a plain int, so a value loaded from null is saved
            // as 0.
            filter.BuyInMultiplier = BuyInMultiplier;
        }
    }
}
