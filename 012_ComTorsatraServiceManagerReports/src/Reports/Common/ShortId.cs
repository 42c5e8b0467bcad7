using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common;

public class ShortId : ReportValue<string>
{
    /// <summary>
    /// Nullable; no value is ever assigned in this class.
    /// </summary>
    public int? Id { get; }
}
