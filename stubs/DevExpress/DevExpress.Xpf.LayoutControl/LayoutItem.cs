// Stand-in for the DevExpress type DevExpress.Xpf.LayoutControl.LayoutItem (not served here), written from the callers in this tree: called members only.
using System.Windows.Controls;

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>A labelled item of a layout group.</summary>
    public class LayoutItem : ContentControl
    {
        public object Label { get; set; }
    }
}
