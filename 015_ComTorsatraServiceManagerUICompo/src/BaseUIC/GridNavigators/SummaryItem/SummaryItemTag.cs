/*
 * Carries the key and aggregation type that a TotalSummaryItem uses to build its value. The type
 * can be changed after construction, but the key cannot.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.SummaryItem
{
    public class SummaryItemTag
    {
        public SummaryItemTag(ISummableValueKey zeroMoney, SummaryItemType summaryItemType)
        {
            ZeroMoney = zeroMoney;
            SummaryItemType = summaryItemType;
        }

        public ISummableValueKey ZeroMoney { get; }

        public SummaryItemType SummaryItemType { get; set; }
    }
}
