/*
 * Holds what is needed to open a live tournament's settings from the enabling window: the server,
 * the tournament identifier and status text, and the edit and view permission names. The edit
 * permission is checked once in the constructor, and EditSettingEnabled combines that result with
 * the tournament's current status.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    class EnableLiveTournamentSettingActionLogic
    {
        private readonly string editPermission;
        private readonly bool editSettingEnabled;
        private readonly IServer server;
        private readonly BLBaseGUID tournamentSettingId;
        private readonly string tournamentStatus;
        private readonly string viewPermission;

        public EnableLiveTournamentSettingActionLogic(IServer server, BLBase tournamentSetting, string tournamentStatus
            , string editPermission, string viewPermission)
        {
            this.server = server;
            tournamentSettingId = tournamentSetting.Guid;
            this.tournamentStatus = tournamentStatus;
            this.editPermission = editPermission;
            this.viewPermission = viewPermission;

            // Checked once here, so a permission change after construction is not seen by
            // EditSettingEnabled.
            editSettingEnabled = PermissionsUtils.Check(editPermission, server);
        }

        private static bool IsEditable(BLLivePokerTournament tournament)
        {
            var statuses = SessionDataCache.Instance[tournament.Server].Constants.TourneySettingsStatuses;
            object selected = tournament.Status.Selected;
            // Editable only in Virgin or Closed status and only for a non-satellite tournament.
            return (selected.Equals(statuses.Virgin) || selected.Equals(statuses.Closed)) && !tournament.IsSatelliteTournament;
        }

        public bool EditSettingEnabled(BLLivePokerTournament tournament)
        {
            return editSettingEnabled && IsEditable(tournament);
        }

        public void CallActionLogic()
        {
            var actionLogic = new OpenPokerLiveTournamentSettingActionLogic(server, editPermission, viewPermission);
            // Uses the status text captured at construction, not a freshly read one.
            actionLogic.Call(tournamentSettingId, tournamentStatus);
        }
    }
}
