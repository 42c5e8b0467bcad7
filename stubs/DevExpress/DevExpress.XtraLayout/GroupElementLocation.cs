// Stand-in for the DevExpress type DevExpress.XtraLayout.GroupElementLocation (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout
{
    public enum GroupElementLocation
    {
        Default,
        BeforeText,
        AfterText,
        AfterHeader
    }
}
