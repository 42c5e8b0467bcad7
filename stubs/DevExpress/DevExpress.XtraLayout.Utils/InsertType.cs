// Stand-in for the DevExpress type DevExpress.XtraLayout.Utils.InsertType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout.Utils
{
    public enum InsertType
    {
        Left,
        Right,
        Top,
        Bottom
    }
}
