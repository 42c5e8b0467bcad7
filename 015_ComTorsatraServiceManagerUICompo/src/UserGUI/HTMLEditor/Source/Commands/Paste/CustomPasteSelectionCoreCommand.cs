/*
 * Paste step that ignores the formats on the clipboard: it reads only the plain text from the WPF
 * Clipboard and inserts it at the caret. When the clipboard holds no text, or only an empty
 * string, nothing is inserted.
 */
using System.Windows;
using DevExpress.Office;
using DevExpress.Utils.Commands;
using DevExpress.Office.Commands.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Commands.Internal;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Source.Commands.Paste
{
    public class CustomPasteSelectionCoreCommand : PasteSelectionCoreCommand
    {
        public CustomPasteSelectionCoreCommand(IRichEditControl control, PasteSource pasteSource)
            : base(control, pasteSource) { }

        public override void ForceExecute(ICommandUIState state)
        {
            string content = Clipboard.GetText();
            if (string.IsNullOrEmpty(content))
            {
                return;
            }
            Control.Document.InsertText(Control.Document.CaretPosition, content);
        }
    }
}
