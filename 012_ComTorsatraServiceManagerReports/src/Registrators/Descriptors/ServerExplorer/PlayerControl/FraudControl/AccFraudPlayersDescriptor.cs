/*
 * Describes the fraud players report: the overridden getters return constants for the loading
 * method, the row type BLAccFraudPlayers, the filter and the permission. No ActionTree or
 * DefaultActionType override appears, so both are inherited from ReportDescriptor.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.FraudPlayers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl
{
    public class AccFraudPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Fraud players";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_ACC_FRAUD_PLAYERS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLAccFraudPlayers);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                // Uses the shared BLAccountingWithUserPreferredFilter from the common filters
                // namespace rather than a filter type of its own, so changes to that class reach
                // every report that names it.
                return typeof(BLAccountingWithUserPreferredFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Fraud players");
            }
        }
    }
}
