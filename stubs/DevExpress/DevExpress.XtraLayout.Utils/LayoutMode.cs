// Stand-in for the DevExpress type DevExpress.XtraLayout.Utils.LayoutMode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraLayout.Utils
{
    /// <summary>How a group places its items.</summary>
    public enum LayoutMode
    {
        Regular,
        Flow,
        Table
    }
}
