/*
 * Describes the agent revenue summary report: BLAgentRevenueSummary rows loaded with
 * GET_AGENTS_REVENUE_SUMMARY. The permission name is supplied in a one-element array.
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

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
    /// <summary>
    /// No actions, default action or filter visibility are overridden, so a row gets whatever
    /// ReportDescriptor provides for those.
    /// </summary>
    public class AgentRevenueSummaryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Revenue summary";
            }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENTS_REVENUE_SUMMARY; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentRevenueSummary); }
        }

        /// <summary>
        /// No other agent explorer descriptor in this set uses BLRepPeriodWithTimeFilter. Changing
        /// it changes only this report's filter.
        /// </summary>
        public override Type FilterReportType
        {
            get { return typeof(BLRepPeriodWithTimeFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new string[] { "Agent revenue summary (Agent Explorer)" });
            }
        }
    }
}
