/*
 * Describes the player balance report of the player explorer, which loads BLPlayerBalanceSummary
 * rows through GET_PLAYER_SUMMARY_BALANCES filtered by BLPlayersBalanceFilter. It overrides no
 * action list, default action or child reports, so those come from ReportDescriptor.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Accounting.SummaryBalance;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
    public class PlayerBalanceSummaryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Player balance"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PLAYER_SUMMARY_BALANCES; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLPlayerBalanceSummary); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLPlayersBalanceFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            // Uses the same one-element array form as PlayerAwardForPlayerDescriptor, and a new
            // PermissionsInfo is created on each read.
            get { return new PermissionsInfo(new string[] { "Player balance (Player Explorer)" }); }
        }
    }
}
