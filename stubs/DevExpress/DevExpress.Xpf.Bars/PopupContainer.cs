// Stand-in for the DevExpress type DevExpress.Xpf.Bars.PopupContainer (not served here), written from the callers in this tree: called members only.
using System.Windows.Controls;

namespace DevExpress.Xpf.Bars
{
    /// <summary>The element a drop-down shows its content in.</summary>
    public class PopupContainer : ContentControl
    {
    }
}
