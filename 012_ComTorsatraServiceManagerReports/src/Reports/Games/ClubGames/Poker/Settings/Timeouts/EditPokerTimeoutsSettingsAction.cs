/*
 * Opens the poker other-settings editor for the selected object's server and reloads the current
 * report after a successful save.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
	class EditPokerTimeoutsSettingsAction : SingleSelectionAction
	{
		#region BluActionBase Members

		public override string GetCaption()
		{
			return "Edit settings";
		}
		#endregion

		#region Protected methods

		protected override string Permission
		{
			get
			{
				return "Edit poker games other settings";
			}
		}

		protected override void Execute( BLBase selectedObject, IController controller )
		{
			// All four services share this server, so the editor works on the same server as the
			// selected row.
			var server = selectedObject.Server;

			var repo = new TimeoutsSettingsRepository(server);
			var messageTemplateService = new MessageTemplateNavigationService(server);
			var featuresService = new FeaturesService(server);
			var sessionContext = new SessionContext(server);

			var viewModel =  new PokerTimeoutsSettingsViewModel(repo, messageTemplateService, featuresService, sessionContext);
			viewModel.Saved += ( isSaved ) =>
			{
				// Reloads only when Saved reports true; a false result leaves the report
				// unchanged.
				if ( isSaved )
				{
					controller.CurrentReportContext.ReloadReport();
				}
			};

			var execForm = new PokerTimeoutsSettingsWindow( viewModel );

			// Show returns at once, so Execute ends while the window stays open and the reload
			// happens later through the Saved handler.
			execForm.Show();
		}
		#endregion
	}
}
