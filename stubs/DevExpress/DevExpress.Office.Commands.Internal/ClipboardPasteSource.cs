// Stand-in for the DevExpress type DevExpress.Office.Commands.Internal.ClipboardPasteSource (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Office.Commands.Internal
{
    public class ClipboardPasteSource
    {
    }
}
