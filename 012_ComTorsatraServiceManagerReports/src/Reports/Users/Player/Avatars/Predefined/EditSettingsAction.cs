/*
 * Opens the predefined avatars settings window for the current server. It builds a repository, a
 * session context and a pack service for that server and passes them to the view model. The
 * current report is reloaded only after a save that reports success.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined.View;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined
{
	public class EditSettingsAction : ServerTreeAction
	{
		protected override string Permission => "Edit predefined avatars settings";

		public override string GetCaption() => "Edit settings";

		protected override void Execute(IController controller)
		{
			var server = controller.CurrentServer;
			var repository = new AvatarsPackRepository(server);
			var context = new SessionContext(server);
			var service = new AvatarsPackService(server);

			var viewModel = new PredefinedAvatarsSettingsViewModel(repository, context, service);
			var window = new PredefinedAvatarsSettingsWindow(viewModel);
			window.Show();

			// The handler is attached after Show. A save that reports false leaves the report
			// unchanged.
			viewModel.Saved += isSaved =>
			{
				if (isSaved)
					controller.CurrentReportContext.ReloadReport();
			};
		}
	}
}
