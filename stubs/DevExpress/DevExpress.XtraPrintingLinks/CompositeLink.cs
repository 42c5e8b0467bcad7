// Stand-in for the DevExpress type DevExpress.XtraPrintingLinks.CompositeLink (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraPrintingLinks
{
    public class CompositeLink
    {
    }
}
