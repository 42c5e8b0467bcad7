// Stand-in for the DevExpress type DevExpress.XtraLayout.EmptySpaceItem (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout
{
    public class EmptySpaceItem : BaseLayoutItem
    {
    }
}
