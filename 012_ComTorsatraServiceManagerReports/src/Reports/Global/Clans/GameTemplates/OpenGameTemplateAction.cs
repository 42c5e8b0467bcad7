/*
 * Report action that opens the selected clan game template in its own window. It builds a fresh
 * service, messenger and view model for each open. The window is editable when the user holds the
 * edit permission and read-only otherwise.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.Stakes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates.View;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates
{
	internal class OpenGameTemplateAction : SingleSelectionAction
	{
		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("Edit clan game template", "View clan game template");
		}

		public override string GetCaption()
		{
			return "Open game template";
		}

		protected override void Execute(BLBase selectedObject)
		{
			ClanGameTemplatesReport report = (ClanGameTemplatesReport)selectedObject;
			IServer server = selectedObject.Server;
			// Users with only the view permission get a read-only window.
			OperationType operationType = PermissionsUtils.Check("Edit clan game template", server)
				? OperationType.Edit
				: OperationType.View;
			var service = new GameTemplateService(server);
			// The same Messenger goes to the stakes navigation service and the view model, so they
			// can exchange messages.
			var messenger = new Messenger();
			var stakesNavigationService = new ClanGameTemplateStakesNavigationService(service, messenger, server);
			var viewModel = new GameTemplateViewModel(report.Guid, service, stakesNavigationService, messenger, operationType);
			var gameTemplateWindow = new GameTemplateWindow(viewModel);
			// Show is non-modal, so Execute returns while the window stays open.
			gameTemplateWindow.Show();
		}
	}
}
