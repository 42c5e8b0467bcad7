// Stand-in for the DevExpress type DevExpress.Xpf.Charts.DateTimeScaleOptionsBase (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Charts
{
    /// <summary>How a date axis is scaled.</summary>
    public class DateTimeScaleOptionsBase : FrameworkContentElement
    {
    }
}
