/*
 * Context-menu action that opens the game settings window for creating an external game under the
 * selected remote system.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
    internal class CreateExternalGameAction:SingleSelectionAction
    {
        public override string GetCaption() => "Create external game";

        protected override string Permission => "Create external game";

        protected override void Execute(BLBase selectedObject)
        {
            IServer server = selectedObject.Server;
            // The cast assumes the selection is a RemoteSystemReport and throws
            // InvalidCastException otherwise.
            RemoteSystemReport remoteSystem = (RemoteSystemReport) selectedObject;
            GameSettingsViewModelFactory gameSettingsViewModelFactory = new(server);
            // The external view model is keyed by the remote system's Guid, so the new game is
            // linked to that system. The window is shown non-modally.
            GameSettingsWindow gameSettingsWindow = new(gameSettingsViewModelFactory.CreateExternalViewModel(remoteSystem.Guid));
            gameSettingsWindow.Show();
        }
    }
}
