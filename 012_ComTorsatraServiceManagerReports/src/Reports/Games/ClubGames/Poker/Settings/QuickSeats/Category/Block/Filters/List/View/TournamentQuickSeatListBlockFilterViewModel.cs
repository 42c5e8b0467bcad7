/*
 * Filter view model for tournament list blocks: beyond the inherited tag and attributes it holds a
 * decimal buy-in cost range, and each override runs the base step first and then loads, copies,
 * resets or saves that range.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Range;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List.View
{
    internal class TournamentQuickSeatListBlockFilterViewModel : QuickSeatListBlockFilterViewModel<TournamentQuickSeatListBlockFilter, TournamentQuickSeatListBlockFilterViewModel>
    {
        public TournamentQuickSeatListBlockFilterViewModel(QuickSeatGamesService quickSeatGamesService, ServerFormatProvider provider)
            : base(quickSeatGamesService, provider)
        {
            TournamentBuyInCostRangeViewModel = new RangeViewModel<decimal>();
        }

        public RangeViewModel<decimal> TournamentBuyInCostRangeViewModel { get; }

        public override void SetDefault()
        {
            base.SetDefault();

            // Resets the buy-in cost range to 0 through 100, so a cost of 0 lies inside the
            // default, whereas the table list stakes default starts at 0.1.
            TournamentBuyInCostRangeViewModel.SetFromTo(0M, 100M);
        }

        protected override void SetQuickSeatBlockFilter(TournamentQuickSeatListBlockFilter filter)
        {
            base.SetQuickSeatBlockFilter(filter);

            var tournamentBuyInCostRange = filter.TournamentBuyInCost;
            TournamentBuyInCostRangeViewModel.SetFromTo(tournamentBuyInCostRange.From, tournamentBuyInCostRange.To);
        }

        /// <summary>
        /// Expects another tournament list filter view model; its range bounds are copied, while
        /// this instance keeps its own range view model.
        /// </summary>
        protected override void CopyState(TournamentQuickSeatListBlockFilterViewModel filterViewModel)
        {
            base.CopyState(filterViewModel);

            TournamentBuyInCostRangeViewModel.CopyState(filterViewModel.TournamentBuyInCostRangeViewModel);
        }


        protected override void Save(TournamentQuickSeatListBlockFilter filter)
        {
            base.Save(filter);

            // Copies the view model bounds into the filter's own TournamentBuyInCost object in
            // place.
            filter.TournamentBuyInCost.SetFromTo(TournamentBuyInCostRangeViewModel.From, TournamentBuyInCostRangeViewModel.To);
        }
    }
}
