// Stand-in for the DevExpress type DevExpress.Office.Commands.Internal.ClipboardPasteSource (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Office.Commands.Internal
{
    /// <summary>Pastes from the clipboard.</summary>
    public class ClipboardPasteSource : PasteSource
    {
        public override string GetText()
        {
            return System.Windows.Forms.Clipboard.GetText();
        }
    }
}
