// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.ShapeHorizontalAlignment (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum ShapeHorizontalAlignment
    {
        None,
        Left,
        Center,
        Right
    }
}
