// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.PictureSizeMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Controls
{
    public enum PictureSizeMode
    {
        Clip,
        Stretch,
        Zoom,
        StretchHorizontal,
        StretchVertical,
        Squeeze
    }
}
