// Stand-in for the DevExpress type DevExpress.XtraRichEdit.Commands.PasteSelectionCommand (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.Commands
{
    /// <summary>Pastes into the selection through the command <see cref="CreateInsertObjectCommand"/> makes.</summary>
    public class PasteSelectionCommand : RichEditCommand
    {
        public PasteSelectionCommand(IRichEditControl control) : base(control)
        {
        }

        protected virtual RichEditCommand CreateInsertObjectCommand()
        {
            return new Internal.PasteSelectionCoreCommand(Control, new DevExpress.Office.Commands.Internal.ClipboardPasteSource());
        }

        public override void ForceExecute(DevExpress.Utils.Commands.ICommandUIState state)
        {
            CreateInsertObjectCommand().ForceExecute(state);
        }
    }
}
