// Stand-in for the DevExpress type DevExpress.XtraRichEdit.IRichEditControl (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit
{
    public interface IRichEditControl
    {
    }
}
