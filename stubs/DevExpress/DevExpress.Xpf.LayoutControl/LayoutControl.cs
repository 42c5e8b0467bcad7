// Stand-in for the DevExpress type DevExpress.Xpf.LayoutControl.LayoutControl (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.LayoutControl
{
    /// <summary>The root layout group.</summary>
    public class LayoutControl : LayoutGroup
    {
    }
}
