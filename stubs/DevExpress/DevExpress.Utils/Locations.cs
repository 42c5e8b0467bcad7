// Stand-in for the DevExpress type DevExpress.Utils.Locations (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    public enum Locations
    {
        Default,
        Top,
        Bottom,
        Left,
        Right
    }
}
