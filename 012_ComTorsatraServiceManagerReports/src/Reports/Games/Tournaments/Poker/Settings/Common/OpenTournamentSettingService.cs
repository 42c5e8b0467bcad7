/*
 * Decides whether the current user may open a poker tournament setting, and opens it in the
 * matching editor. Regular tournaments, sit'n'go and windfall each map to their own pair of edit
 * and view permission names and their own action logic class. Any other type throws
 * TorsatraException. Open runs the same permission check first, so it raises LogicException
 * instead of opening a form the user may not use.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    internal class OpenTournamentSettingService
    {
        private readonly IServer server;

        public OpenTournamentSettingService(IServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Having either the edit or the view permission is enough. Both checks run every time,
        /// with no short-circuit between them.
        /// </summary>
        public bool IsOpenEnabled(TourneyTypes tournamentType)
        {
            string editTourneyPermission, viewTourneyPermission;
            switch (tournamentType)
            {
                case TourneyTypes.Regular:
                    editTourneyPermission = "Edit poker tournament setting";
                    viewTourneyPermission = "View poker tournament setting";
                    break;
                case TourneyTypes.SitAndGo:
                    editTourneyPermission = "Edit poker sit'n'go setting";
                    viewTourneyPermission = "View poker sit'n'go setting";
                    break;
                case TourneyTypes.Windfall:
                    editTourneyPermission = "Edit poker windfall setting";
                    viewTourneyPermission = "View poker windfall setting";
                    break;
                default:
                    throw new TorsatraException("Unsupported tourney type: " + tournamentType);
            }

            var hasEditPermission = PermissionsUtils.Check(editTourneyPermission, server);
            var hasViewPermission = PermissionsUtils.Check(viewTourneyPermission, server);
            return hasEditPermission || hasViewPermission;
        }

        public void Open(TourneyTypes tournamentType, BLBaseGUID tournamentSettingId)
        {
            // An unsupported type throws from IsOpenEnabled before the switch below is reached.
            if (!IsOpenEnabled(tournamentType))
            {
                throw new LogicException($"No permission to open tournament type {tournamentType}");
            }

            switch (tournamentType)
            {
                case TourneyTypes.Regular:
                    new OpenPokerTournamentSettingActionLogic(server).Call(tournamentSettingId);
                    break;
                case TourneyTypes.SitAndGo:
                    new OpenPokerSitNGoSettingActionLogic(server).Call(tournamentSettingId);
                    break;
                case TourneyTypes.Windfall:
                    new OpenPokerWindfallSettingsActionLogic(server).Call(tournamentSettingId);
                    break;
                default:
                    throw new TorsatraException("Unsupported tourney type: " + tournamentType);
            }
        }
    }
}
