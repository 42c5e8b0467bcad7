/*
 * Server-tree action that opens the game settings window for a new external game, using a view
 * model the factory creates for the chosen server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList
{
    internal class CreateExternalGameTreeAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create external game";
        }

        protected override string Permission => "Create external game";

        protected override void Execute(IServer server)
        {
            var viewModel = new Settings.Games.CasinoGamesAppearance.View.GameSettingsViewModelFactory(server)
                .CreateExternalViewModel(null);
            // Show is modeless, so Execute returns while the window stays open.
            new GameSettingsWindow(viewModel).Show();
        }
    }
}
