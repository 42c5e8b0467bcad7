/*
 * Flips the enabled state of the selected remote game on its server by sending the negation of the
 * report's current Enabled value.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList
{
    internal class EnableDisableRemoteGameAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            string strEditSettings = "Enable/Disable game";
            return strEditSettings;
        }

        protected override string Permission => "Enable/Disable remote game";

        protected override async void Execute(BLBase selectedObject)
        {

            RemoteGamesReport report = (RemoteGamesReport)selectedObject;
            // Computed from the row as it is currently shown, so a row with Enabled true sends
            // false, and the reverse.
            bool enabled = !report.Enabled;
            RemoteGamesRepository remoteGameRepository = new RemoteGamesRepository(report.Server);
            // External games go through their own repository method, while every other type uses
            // SetRemoteGameSettings.
            if (report.RemoteGameType == RemoteGameType.External)
            {
                await remoteGameRepository.SetExternalRemoteGameSettings(report.Guid, enabled);
            }
            else
            {
                await remoteGameRepository.SetRemoteGameSettings(report.Guid, enabled);
            }
        }
    }
}
