using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.SummaryItem
{
    /// <summary>
    /// A grid summary being computed over summable values: each row's value is added, then the
    /// result is finalized.
    /// </summary>
    public interface ISummaryItem
    {
        SummaryItemType SummaryItemType { get; }

        void Calculate(ISummableValue value);

        void DoFinalize();
    }
}
