/*
 * Carries the saved settings of a version 2 cash drop contest: drop count, prize settings, the
 * option to close after the last drop, and optional rake and raked-hand filters, where null means
 * the filter is not set.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2
{
    internal class CashDropV2ContestSettingParameters : ContestSettingParameters
    {
        public Money? GeneratedRake { get; set; }
        public int PrizeDropsNumber { get; set; }
        public CashDropPrize PrizeSettings { get; set; }
        public int? RakedHands { get; set; }

        public bool CloseAfterLastDrop { get; set; }
    }
}
