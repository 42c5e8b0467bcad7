// Stand-in for the DevExpress type DevExpress.XtraEditors.SplitterControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A bar that resizes the docked control before it.</summary>
    public class SplitterControl : Splitter
    {
    }
}
