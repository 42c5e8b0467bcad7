using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property
{
    /// <summary>
    /// A shorthand for descriptors that need only the common report base type.
    /// </summary>
    internal class ReportPropertyDescriptor<TValue> : ReportPropertyDescriptor<TValue, BLReportBase>
    {
    }
}
