/*
 * Opens the tag editor for one or more selected live poker tournaments, reusing the inherited tags
 * action with its own permission name and a view model backed by the server's used-tags repository
 * and session context.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    /// <summary>
    /// Edit live tournament tags.
    /// </summary>
    internal class EditLiveTournamentTagsAction : EditPokerSitNGoTagsAction
    {
        protected override string Permission => "Edit tags for live tournament";

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Every selected object must be a live poker tournament; the cast throws on the first
            // one that is not.
            var selected = selectedObjects.Cast<BLLivePokerTournament>().ToArray();
            var viewModel = new EditTournamentSettingsTagsViewModel(new UsedTagsRepository(server), new SessionContext(server));
            var view = new EditTagsWindow(viewModel);
            // The window is shown before the view model receives the selection, so the tournaments
            // are passed in only after the view is open.
            view.Show();
            viewModel.Init(selected);
        }
    }
}
