/*
 * Uses the standard paste-selection command but replaces its insert step with
 * CustomPasteSelectionCoreCommand, which is given a ClipboardPasteSource.
 */
using DevExpress.Office.Commands.Internal;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Commands.Internal;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Source.Commands.Paste
{
    public class CustomPasteSelectionCommand : PasteSelectionCommand
    {
        public CustomPasteSelectionCommand(IRichEditControl control) : base(control) { }
        protected override RichEditCommand CreateInsertObjectCommand() => new CustomPasteSelectionCoreCommand(Control, new ClipboardPasteSource());
    }
}
