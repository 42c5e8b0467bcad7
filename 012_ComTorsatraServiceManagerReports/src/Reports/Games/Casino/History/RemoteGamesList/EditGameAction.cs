/*
 * Opens the game settings window for the selected remote game and lets the factory pick a view
 * model that matches the game's RemoteGameType.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList
{
    internal class EditGameAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit game";
        }

        protected override string Permission => "Edit remote game";

        protected override void Execute(BLBase selectedObject)
        {
            // Casts without a type check, so the selection must be a RemoteGamesReport; its Server
            // decides which server the factory talks to.
            var game = (RemoteGamesReport)selectedObject;
            var viewModel = new GameSettingsViewModelFactory(game.Server).CreateByRemoteType(game.Guid, game.RemoteGameType);
            var window = new GameSettingsWindow(viewModel);
            window.Show();
        }
    }
}
