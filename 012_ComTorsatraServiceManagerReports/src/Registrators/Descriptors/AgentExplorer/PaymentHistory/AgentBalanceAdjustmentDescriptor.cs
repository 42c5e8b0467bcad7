/*
 * Describes the cash adjustments report in the agent payment history. It loads
 * BLAgentBalanceAdjustment rows with GET_AGENT_BALANCE_ADJUSTMENTS and requires the agent cash
 * adjustments permission.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory
{
    public class AgentBalanceAdjustmentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Cash adjustments"; }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_AGENT_BALANCE_ADJUSTMENTS;
            }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentBalanceAdjustment); }
        }

        /// <summary>
        /// Uses the same ExternalCashAdjustmentFilter as the revenue adjustments descriptor; only
        /// the loading id, row type, title and permission tell the two reports apart.
        /// </summary>
        public override Type FilterReportType
        {
            get { return typeof(ExternalCashAdjustmentFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new string[] { "Agent cash adjustments (Agent Explorer)" });
            }
        }
    }
}
