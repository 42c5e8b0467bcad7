// Stand-in for the DevExpress type DevExpress.XtraRichEdit.Commands.Internal.PasteSelectionCoreCommand (not served here), written from the callers in this tree: called members only.
using DevExpress.Office.Commands.Internal;
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.Commands.Internal
{
    /// <summary>Inserts the paste source's text at the caret.</summary>
    public class PasteSelectionCoreCommand : RichEditCommand
    {
        public PasteSelectionCoreCommand(IRichEditControl control, PasteSource pasteSource) : base(control)
        {
            PasteSource = pasteSource;
        }

        public PasteSource PasteSource { get; }

        public override void ForceExecute(ICommandUIState state)
        {
            var text = PasteSource?.GetText();
            if (!string.IsNullOrEmpty(text)) Control.Document.InsertText(Control.Document.CaretPosition, text);
        }
    }
}
