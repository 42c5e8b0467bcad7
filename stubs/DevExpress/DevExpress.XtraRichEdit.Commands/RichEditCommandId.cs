// Stand-in for the DevExpress type DevExpress.XtraRichEdit.Commands.RichEditCommandId (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.Commands
{
    public enum RichEditCommandId
    {
        None,
        PasteSelection,
        CopySelection
    }
}
