/*
 * Wraps the editor's command factory so that pasting a selection runs CustomPasteSelectionCommand
 * bound to the given control, while every other command is still created by the wrapped factory.
 */
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Paste;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Services;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands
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

		public RichEditCommand CreateCommand(RichEditCommandId id)
		{
			// Only PasteSelection is intercepted; any other id falls through to the wrapped
			// service unchanged.
			return id switch
			{
				RichEditCommandId.PasteSelection => new CustomPasteSelectionCommand(control),
				_ => service.CreateCommand(id)
			};
		}
	}
}
