/*
 * Opens the tag editor for one or more selected tournament settings. It builds a tag repository
 * and a session context for the server, puts both into a view model, and shows the window bound to
 * that view model.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go
{
    internal class EditPokerSitNGoTagsAction : MultiSelectionReportAction
    {
	    public override string GetCaption()
	    {
		    return "Edit tags";
	    }

		protected override string Permission => "Edit tags for poker sit'n'go setting";

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			// ToArray takes a fixed snapshot of the selection. A non-setting object makes the cast
			// throw.
			IReadOnlyList<BLBaseTournamentSettingReport> tournamentSettings = selectedObjects.Cast<BLBaseTournamentSettingReport>().ToArray();
            var tagRepository = new UsedTagsRepository(server);
			var context = new SessionContext(server);
			var viewModel = new EditTournamentSettingsTagsViewModel(tagRepository, context);
			var window = new EditTagsWindow(viewModel);
			// The window is shown before Init, so the settings are loaded into a view model that
			// is already on screen.
			window.Show();
			viewModel.Init(tournamentSettings);
		}
	}
}
