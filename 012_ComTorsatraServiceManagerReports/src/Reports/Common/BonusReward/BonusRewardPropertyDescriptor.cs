/*
 * Report column descriptor for a single bonus reward. It uses BonusRewardFormatter output, shown
 * as memo text marked as HTML.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class BonusRewardPropertyDescriptor : ReportPropertyDescriptor<BLBonusReward>
    {
        public BonusRewardPropertyDescriptor()
        {
            HasValueFormatter<BonusRewardFormatter>();

            AsMemo();
            AsHtml();
        }
    }
}
