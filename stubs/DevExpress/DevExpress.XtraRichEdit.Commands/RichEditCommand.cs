// Stand-in for the DevExpress type DevExpress.XtraRichEdit.Commands.RichEditCommand (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.Commands
{
    public class RichEditCommand
    {
    }
}
