using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Paste
{
    /// <summary>
    /// Command to replace the selection with a clipboard or any other data paste source content.
    /// Before this command execution, selection is being removed.
    /// </summary>
    public class CustomPasteSelectionCommand : PasteSelectionCommand
    {
        public CustomPasteSelectionCommand(IRichEditControl control) : base(control)
        {
        }

        protected override RichEditCommand CreateInsertObjectCommand()
        {
            // Only the core command is swapped, so the paste runs the filtering logic below.
            return new CustomPasteSelectionCoreCommand(Control, new DevExpress.Office.Commands.Internal.ClipboardPasteSource());
        }
    }
}
