/*
 * Opens a tag-editing window for the selected rows. The selection is cast to
 * PokerBoostPoolsReport, and a view model is built over a tag repository and a session context for
 * the server. The window is shown first, and the view model is loaded with the rows afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.View;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    class EditPokerTableGroupTagsAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Edit tags";
        }

        protected override string Permission => "Edit tags for poker table group";

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Cast throws InvalidCastException if any selected object is not a
            // PokerBoostPoolsReport. ToArray takes a fixed snapshot of the selection before the
            // window opens.
            IReadOnlyList<PokerBoostPoolsReport> items = selectedObjects.Cast<PokerBoostPoolsReport>().ToArray();
            var tagsRepository = new UsedTagsRepository(server);
            var sessionContext = new SessionContext(server);
            var viewModel = new EditTableSettingsTagsViewModel(tagsRepository, sessionContext);
            var window = new EditTagsWindow(viewModel);
            window.Show();
            // Init runs after Show, so the window is already on screen when the rows reach the
            // view model.
            viewModel.Init(items);
        }
    }
}
