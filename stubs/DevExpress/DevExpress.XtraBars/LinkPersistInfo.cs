// Stand-in for the DevExpress type DevExpress.XtraBars.LinkPersistInfo (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraBars
{
    public class LinkPersistInfo
    {
    }
}
