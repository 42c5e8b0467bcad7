/*
 * Wraps the control's existing command factory and passes every command id through to it except
 * PasteSelection, which gets a CustomPasteSelectionCommand bound to the stored control. The rest
 * of the editor's commands therefore behave as before, and only the paste command is replaced.
 */
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Services;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Source.Commands.Paste;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Source.Commands
{
    public class CustomRichEditCommandFactoryService : IRichEditCommandFactoryService
    {
        private readonly IRichEditCommandFactoryService service;
        private readonly RichEditControl control;

        public CustomRichEditCommandFactoryService(IRichEditCommandFactoryService service, RichEditControl control)
        {
            this.service = service;
            this.control = control;
        }

        public RichEditCommand CreateCommand(RichEditCommandId id) => id == RichEditCommandId.PasteSelection ? new CustomPasteSelectionCommand(control) : service.CreateCommand(id);
    }
}
