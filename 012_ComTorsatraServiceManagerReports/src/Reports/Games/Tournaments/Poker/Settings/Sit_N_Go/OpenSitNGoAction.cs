/*
 * Action that opens sit'n'go settings either from a settings report row or from a tournament
 * history entry. Both paths build the same open logic for the item's server.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go
{
    internal class OpenSitNGoAction : OpenTournamentActionBase
    {
        public override string GetCaption()
        {
            return "Open sit'n'go settings";
        }

        /// <summary>
        /// These are the same edit and view permission names that OpenPokerSitNGoSettingActionLogic
        /// passes to its base, so a change here must be made there too.
        /// </summary>
        public override PermissionsInfo GetPermissions() => new PermissionsInfo(
    "Edit poker sit'n'go setting",
    "View poker sit'n'go setting");

        protected override BaseOpenTournamentSettingActionLogic CreateOpenTournamentSettingActionLogic(BLBaseTournamentSettingReport tournamentSetting)
        {
            return new OpenPokerSitNGoSettingActionLogic(tournamentSetting.Server);
        }

        protected override BaseOpenTournamentSettingActionLogic CreateOpenTournamentSettingActionLogic(ITournamentHistory tournamentHistory)
        {
            return new OpenPokerSitNGoSettingActionLogic(tournamentHistory.Server);
        }
    }
}
