/*
 * Report column descriptor for a summable list of bonus rewards. It is rendered through
 * BonusRewardListFormatter as memo text marked as HTML, matching the <br> separators that
 * formatter emits.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class BonusRewardListPropertyDescriptor : ReportPropertyDescriptor<SummableValues<BLBonusReward>>
    {
        public BonusRewardListPropertyDescriptor()
        {
            HasValueFormatter<BonusRewardListFormatter>();

            AsMemo();
            AsHtml();
        }
    }
}
