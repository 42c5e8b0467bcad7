// Stand-in for the DevExpress type DevExpress.XtraEditors.ImageEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public class ImageEdit : PopupBaseEdit
    {
    }
}
