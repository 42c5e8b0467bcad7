// Stand-in for the DevExpress type DevExpress.XtraTreeList.PopupMenuShowingEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraTreeList
{
    public class PopupMenuShowingEventArgs : EventArgs
    {
    }
}
