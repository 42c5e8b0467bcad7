// Stand-in for the DevExpress type DevExpress.XtraTreeList.CustomDrawNodeIndentEventArgs (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public class CustomDrawNodeIndentEventArgs : CustomDrawEventArgs
    {
    }
}
