// Stand-in for the DevExpress type DevExpress.XtraLayout.EmptySpaceItem (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout
{
    /// <summary>Empty space in a layout.</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
    }
}
