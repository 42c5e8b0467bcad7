using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Report view model that shows one object; null while it shows none.
    /// </summary>
    public interface ISingleObjectReportViewModel
    {
        BLBase Object { get; }
    }
}
