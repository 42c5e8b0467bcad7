/*
 * Describes the login history report for a player. The class name says IpHistory, while the title,
 * method id, row type and filter type all name login history.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.LoginHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.SuspiciousInformation
{
    public class PlayerIpHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Login history"; } }
        public override MethodId LoadingMethodId { get { return MethodIdCM.GET_PLAYER_LOGIN_HISTORY; } }
        public override Type TargetObjectType { get { return typeof(BLPlayerLoginHistory); } }
        public override Type FilterReportType { get { return typeof(BLPlayerLoginHistoryFilter); } }

        /// <summary>
        /// The permission name is "Player login history (Player Explorer)", which differs from the
        /// title "Login history".
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        { get { return new PermissionsInfo("Player login history (Player Explorer)"); } }
    }
}
