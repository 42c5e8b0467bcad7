// Stand-in for the DevExpress type DevExpress.Utils.VertAlignment (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }
}
