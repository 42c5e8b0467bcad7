/*
 * Describes the login history report. The getters return GET_PLAYER_LOGIN_HISTORY as the loading
 * method, BLPlayerLoginHistory as the row type, BLLoginHistoryFilter as the filter, and a newly
 * built PermissionsInfo. No actions are declared, so ActionTree and DefaultActionType come from
 * ReportDescriptor.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.LoginHistory;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl
{
    public class LoginHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Login history";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_PLAYER_LOGIN_HISTORY;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPlayerLoginHistory);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLLoginHistoryFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // The permission name is the title plus a "(Server Explorer)" suffix, as in
                // several other descriptors of this folder.
                return new PermissionsInfo("Login history (Server Explorer)");
            }
        }
    }
}
