// Stand-in for the DevExpress type DevExpress.XtraLayout.LayoutGroup (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout
{
    public class LayoutGroup : BaseLayoutItem
    {
    }
}
