/*
 * Describes the agent revenue payments report: BLAgentPaymentForAgent rows loaded with
 * GET_AGENT_REVENUE_PAYMENTS and narrowed by BLAgentRevenuePaymentsFilter. It lives in the
 * AgentExplorer namespace, yet PaymentHistoryFolder in the nested PaymentHistory namespace lists
 * it without a using directive, because C# searches enclosing namespaces when resolving a name.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.RevenueFromPlayersGame;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.Summary;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Summary;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.AgentsNestedBalance;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Statistics.RevenueSummary;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
    /// <summary>
    /// Defines no actions, default action, reload or visibility overrides. Everything beyond the
    /// five constants below falls back to ReportDescriptor.
    /// </summary>
    public class AgentRevenuePaymentsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Revenue payments";
            }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENT_REVENUE_PAYMENTS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentPaymentForAgent); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLAgentRevenuePaymentsFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new string[] { "Agent revenue payments (Agent Explorer)" });
            }
        }
    }
}
