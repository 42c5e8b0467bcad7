// Stand-in for the DevExpress type DevExpress.XtraTreeList.CustomDrawNodeButtonEventArgs (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    public class CustomDrawNodeButtonEventArgs : CustomDrawEventArgs
    {
    }
}
