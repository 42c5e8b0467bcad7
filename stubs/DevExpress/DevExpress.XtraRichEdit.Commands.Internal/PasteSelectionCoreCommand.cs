// Stand-in for the DevExpress type DevExpress.XtraRichEdit.Commands.Internal.PasteSelectionCoreCommand (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.Commands.Internal
{
    public class PasteSelectionCoreCommand : RichEditCommand
    {
    }
}
