/*
 * Registers a player into a windfall setting chosen in the server explorer. CheckState makes the
 * command available only while the setting's status equals the Opened constant held in the
 * per-server session cache. Execute then passes the setting's Guid, tourney type and wallet to the
 * registration logic and calls it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;

internal class RegisterPokerWindfallPlayerAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Register player";
    }

    protected override string Permission
    {
        get
        {
            return "Register player in windfall (Server Explorer)";
        }
    }
    protected override bool CheckState(BLBase selectedObject)
    {
        BLBaseTournamentSettingReport settingReport = (BLBaseTournamentSettingReport)selectedObject;
        var tourneySettingsStatuses = SessionDataCache.Instance[selectedObject.Server].Constants.TourneySettingsStatuses;
        // Status.Selected is compared with Equals against the cached Opened constant, so any other
        // status leaves the command unavailable.
        return settingReport.Status.Selected.Equals(tourneySettingsStatuses.Opened);
    }
    protected override void Execute(BLBase selectedObject)
    {
        BLBaseTournamentSettingReport settingReport = (BLBaseTournamentSettingReport)selectedObject;
        IServer server = settingReport.Server;
        new RegisterPokerWindfallPlayerActionLogic(settingReport.Guid, 
            settingReport.TourneyType, 
            settingReport.WalletId, 
            server).Call();
    }
}
