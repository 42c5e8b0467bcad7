/*
 * Describes the agent detailed transaction history report: BLAgentDetailedTransactionHistory rows
 * loaded with GET_AGENT_DETAILED_TRANSACTION_HISTORY and filtered by
 * BLAgentDetailedTransactionHistoryFilter.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.DetailedTransactionHistory;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory
{
    public class DetailedTransactionHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Detailed transaction history";
            }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENT_DETAILED_TRANSACTION_HISTORY; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentDetailedTransactionHistory); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLAgentDetailedTransactionHistoryFilter); }
        }

        /// <summary>
        /// Uses the single-string PermissionsInfo form. No actions, default action or visibility
        /// overrides are declared, so those come from ReportDescriptor.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Agent detailed transaction history (Agent Explorer)");
            }
        }
    }
}
