/*
 * A plain data row holding a combination id and its nullable fold, loss and win rewards. Init
 * reads rows of this type, and Save builds new ones.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.AccumulateLbpParameters
{
    using BizLogic;

    internal class CombinationsAndRewardsTableRow
    {
        public CombinationsAndRewardsTableRow(BLBaseGUID combinationId)
        {
            // A null combination id is rejected at once with ArgumentNullException.
            CombinationId = combinationId ?? throw new System.ArgumentNullException(nameof(combinationId));
        }

        public BLBaseGUID CombinationId { get; }

        public int? PointsForFold { get; set; }

        public int? PointsForLoss { get; set; }

        public int? PointsForWin { get; set; }
    }
}
