// Stand-in for the DevExpress type DevExpress.XtraBars.ItemClickEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
    }
}
