// Stand-in for the DevExpress type DevExpress.XtraEditors.LabelAutoSizeMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }
}
