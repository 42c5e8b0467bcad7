// Stand-in for the DevExpress type DevExpress.XtraTab.TabPageChangingEventArgs (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;

namespace DevExpress.XtraTab
{
    /// <summary>Another page is about to be shown; a handler may cancel.</summary>
    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }

        public XtraTabPage Page { get; }
    }
}
