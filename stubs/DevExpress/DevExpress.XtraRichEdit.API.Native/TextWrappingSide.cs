// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.TextWrappingSide (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum TextWrappingSide
    {
        Both,
        Left,
        Right,
        Largest
    }
}
