// Stand-in for the DevExpress type DevExpress.XtraLayout.LayoutControlGroup (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout
{
    public class LayoutControlGroup : LayoutGroup
    {
    }
}
