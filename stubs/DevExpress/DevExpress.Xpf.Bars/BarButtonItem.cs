// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarButtonItem (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Bars
{
    /// <summary>A button of a bar or menu.</summary>
    public class BarButtonItem : BarItem
    {
    }
}
