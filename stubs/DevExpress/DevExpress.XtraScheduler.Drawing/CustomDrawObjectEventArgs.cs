// Stand-in for the DevExpress type DevExpress.XtraScheduler.Drawing.CustomDrawObjectEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraScheduler.Drawing
{
    public class CustomDrawObjectEventArgs : EventArgs
    {
    }
}
