using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common;

public class ShortId : ReportValue<string>
{
    /// <summary>
    /// The shown value is the id's text; a null id shows nothing.
    /// </summary>
    public ShortId(int? id) : base(id?.ToString())
    {
        Id = id;
    }

    /// <summary>
    /// Nullable; null when the server sends no short id.
    /// </summary>
    public int? Id { get; }

    public override string ToString() => Value;
}
