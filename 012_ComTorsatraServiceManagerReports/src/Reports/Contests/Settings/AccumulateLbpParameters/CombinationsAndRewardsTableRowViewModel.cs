/*
 * One editable grid row that pairs a combination id with its display text and its three nullable
 * point rewards. The id and text are fixed at construction. Each point setter stores its value
 * through the base class's SetPropertyValue on its own backing field.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.AccumulateLbpParameters
{
    using BizLogic;
    using UIComponents.WPF;

    internal class CombinationsAndRewardsTableRowViewModel : BaseViewModel
    {
        private int? pointsForFold;
        private int? pointsForLoss;
        private int? pointsForWin;

        public CombinationsAndRewardsTableRowViewModel(BLBaseGUID combinationId, string combination)
        {
            // Unlike the data row, this constructor accepts a null id without checking it.
            CombinationId = combinationId;
            Combination = combination;
        }

        public BLBaseGUID CombinationId { get; }

        public string Combination { get; }

        public int? PointsForFold
        {
            get => pointsForFold;
            set => SetPropertyValue(ref pointsForFold, value);
        }

        public int? PointsForLoss
        {
            get => pointsForLoss;
            set => SetPropertyValue(ref pointsForLoss, value);
        }

        public int? PointsForWin
        {
            get => pointsForWin;
            set => SetPropertyValue(ref pointsForWin, value);
        }
    }
}
