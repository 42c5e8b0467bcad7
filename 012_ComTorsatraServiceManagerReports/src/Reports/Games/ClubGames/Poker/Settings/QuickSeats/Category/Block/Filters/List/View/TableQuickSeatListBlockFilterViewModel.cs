/*
 * Filter view model for table list blocks: on top of the inherited tag and attribute handling it
 * keeps a decimal stakes range, and each override calls the base first so the shared fields are
 * handled before the range.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Range;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List.View
{
    internal class TableQuickSeatListBlockFilterViewModel : QuickSeatListBlockFilterViewModel<TableQuickSeatListBlockFilter, TableQuickSeatListBlockFilterViewModel>
    {
        public TableQuickSeatListBlockFilterViewModel(QuickSeatGamesService quickSeatGamesService, ServerFormatProvider provider)
            : base(quickSeatGamesService, provider)
        {
            StakesRangeViewModel = new RangeViewModel<decimal>();
        }

        /// <summary>
        /// Created once in the constructor; loading, copying, resetting and saving only change its
        /// bounds.
        /// </summary>
        public RangeViewModel<decimal> StakesRangeViewModel { get; }

        public override void SetDefault()
        {
            base.SetDefault();

            // Resets the stakes range to 0.1 through 100 after the base defaults are applied.
            StakesRangeViewModel.SetFromTo(0.1M, 100M);
        }

        protected override void SetQuickSeatBlockFilter(TableQuickSeatListBlockFilter filter)
        {
            base.SetQuickSeatBlockFilter(filter);

            var stakesRange = filter.Stakes;
            StakesRangeViewModel.SetFromTo(stakesRange.From, stakesRange.To);
        }

        protected override void CopyState(TableQuickSeatListBlockFilterViewModel filterViewModel)
        {
            base.CopyState(filterViewModel);

            StakesRangeViewModel.CopyState(filterViewModel.StakesRangeViewModel);
        }


        protected override void Save(TableQuickSeatListBlockFilter filter)
        {
            base.Save(filter);

            // Writes into the filter's existing Stakes object in place, so the filter keeps the
            // same range instance.
            filter.Stakes.SetFromTo(StakesRangeViewModel.From, StakesRangeViewModel.To);
        }
    }
}
