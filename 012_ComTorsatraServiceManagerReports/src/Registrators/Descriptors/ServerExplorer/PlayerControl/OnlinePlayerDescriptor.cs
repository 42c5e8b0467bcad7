/*
 * Describes the online players report. The getters name GET_ONLINE_PLAYERS as the loading method,
 * BLOnlinePlayer as the row type, BLPlayerOnlineFilter as the filter and a permission, and they
 * list nine actions for CAPTCHA checks and bans. The two using static directives bring the static
 * members and nested types of StatisticsFolder and BLOnlinePlayer into scope without
 * qualification.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using static Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Statistics.StatisticsFolder;
using static Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers.BLOnlinePlayer;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl
{
    public class OnlinePlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get
            {
                return "Online players";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_ONLINE_PLAYERS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLOnlinePlayer);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLPlayerOnlineFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // Array overload of PermissionsInfo with one name that equals the title and has no
                // "(Server Explorer)" suffix.
                return new PermissionsInfo(new String[] { "Online players" });
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Three groups split by two ActionSeparator entries: CAPTCHA on table, CAPTCHA in
                // tournament and the history view; then ban and unban on table; then ban and unban
                // in tournament. No DefaultActionType is set, so the default comes from
                // ReportDescriptor.
                return new ITreeConfigActionItem[]
                {
                    new AskCaptchaOnlinePlayerOnTableAction(),
                    new AskCaptchaOnlinePlayerInTournamentAction(),
                    new ViewCaptchaHistoryOnlinePlayerAction(),
                    new ActionSeparator(),
                    new BanOnlinePlayerAction(),
                    new UnbanOnlinePlayerAction(),
                    new ActionSeparator(),
                    new BanOnlinePlayerInTournamentAction(),
                    new UnbanOnlinePlayerInTournamentAction()
                };
            }
        }
    }
}
