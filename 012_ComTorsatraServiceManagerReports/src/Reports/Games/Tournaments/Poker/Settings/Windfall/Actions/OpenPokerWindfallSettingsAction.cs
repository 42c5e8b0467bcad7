/*
 * Opens a windfall setting from either a settings report row or a tournament history row. There
 * are two factory overloads, one for each row type. Both build the same windfall open logic from
 * the row's server, so the logic that results does not depend on where the command was started.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;

internal class OpenPokerWindfallSettingsAction : OpenTournamentActionBase
{
    public override string GetCaption()
    {
        return "Open windfall settings";
    }

    public override PermissionsInfo GetPermissions()
    {
        // OpenPokerWindfallSettingsActionLogic passes the same edit and view permission names to
        // its base, so changing a name here means changing it there too.
        return new PermissionsInfo("Edit poker windfall setting", "View poker windfall setting");
    }

    protected override BaseOpenTournamentSettingActionLogic CreateOpenTournamentSettingActionLogic(BLBaseTournamentSettingReport tournamentSetting)
    {
        return new OpenPokerWindfallSettingsActionLogic(tournamentSetting.Server);
    }

    protected override BaseOpenTournamentSettingActionLogic CreateOpenTournamentSettingActionLogic(ITournamentHistory tournamentHistory)
    {
        return new OpenPokerWindfallSettingsActionLogic(tournamentHistory.Server);
    }
}
