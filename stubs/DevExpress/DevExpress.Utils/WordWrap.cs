// Stand-in for the DevExpress type DevExpress.Utils.WordWrap (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap
    }
}
