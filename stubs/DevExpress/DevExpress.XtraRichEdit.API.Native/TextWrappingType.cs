// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.TextWrappingType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    public enum TextWrappingType
    {
        Inline,
        Square,
        Tight,
        Through,
        TopAndBottom,
        BehindText,
        InFrontOfText
    }
}
