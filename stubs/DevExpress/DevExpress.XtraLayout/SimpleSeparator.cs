// Stand-in for the DevExpress type DevExpress.XtraLayout.SimpleSeparator (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraLayout
{
    /// <summary>A line between layout items.</summary>
    public class SimpleSeparator : EmptySpaceItem
    {
    }
}
