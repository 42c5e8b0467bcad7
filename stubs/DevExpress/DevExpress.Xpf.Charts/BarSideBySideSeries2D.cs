// Stand-in for the DevExpress type DevExpress.Xpf.Charts.BarSideBySideSeries2D (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Charts
{
    /// <summary>A bar series drawn side by side with others.</summary>
    public class BarSideBySideSeries2D : Series
    {
    }
}
