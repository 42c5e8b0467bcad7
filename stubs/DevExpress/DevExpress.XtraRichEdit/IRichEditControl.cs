// Stand-in for the DevExpress type DevExpress.XtraRichEdit.IRichEditControl (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.XtraRichEdit
{
    /// <summary>A rich text editor commands work on.</summary>
    public interface IRichEditControl
    {
        Document Document { get; }
    }
}
