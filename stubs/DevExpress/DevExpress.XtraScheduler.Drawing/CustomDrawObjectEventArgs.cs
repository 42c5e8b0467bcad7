// Stand-in for the DevExpress type DevExpress.XtraScheduler.Drawing.CustomDrawObjectEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraScheduler.Drawing
{
    /// <summary>A part of a scheduler about to be drawn.</summary>
    public class CustomDrawObjectEventArgs : EventArgs
    {
        public CustomDrawObjectEventArgs(object objectInfo)
        {
            ObjectInfo = objectInfo;
        }

        public object ObjectInfo { get; }

        public bool Handled { get; set; }
    }
}
