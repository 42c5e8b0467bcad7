// Stand-in for the DevExpress type DevExpress.XtraBars.BarDockControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>A strip at a form's edge where bars dock; empty here, so it takes no room.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl()
        {
            Size = System.Drawing.Size.Empty;
        }

        public BarManager Manager { get; set; }
    }
}
