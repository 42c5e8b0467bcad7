// Stand-in for the DevExpress type DevExpress.Utils.HyperlinkClickEventHandler (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);
}
