// Stand-in for the DevExpress type DevExpress.XtraTab.TabPageChangedEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraTab
{
    /// <summary>Another page is shown.</summary>
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }

        public XtraTabPage Page { get; }
    }
}
