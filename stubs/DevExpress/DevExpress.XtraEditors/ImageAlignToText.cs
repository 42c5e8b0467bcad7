// Stand-in for the DevExpress type DevExpress.XtraEditors.ImageAlignToText (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText
    {
        None,
        LeftCenter,
        RightCenter,
        TopCenter,
        BottomCenter
    }
}
