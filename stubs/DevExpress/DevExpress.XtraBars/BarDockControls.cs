// Stand-in for the DevExpress type DevExpress.XtraBars.BarDockControls (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    /// <summary>The dock controls of a bar manager.</summary>
    public class BarDockControls : Collection<BarDockControl>
    {
    }
}
