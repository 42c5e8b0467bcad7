// Stand-in for the DevExpress type DevExpress.XtraBars.BarButtonItem (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraBars
{
    /// <summary>A button of a bar or menu.</summary>
    public class BarButtonItem : BarItem
    {
    }
}
