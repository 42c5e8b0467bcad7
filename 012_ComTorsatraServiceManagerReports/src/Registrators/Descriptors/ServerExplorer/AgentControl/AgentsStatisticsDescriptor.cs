/*
 * Supplies the settings for the agents statistics report: GET_AGENT_STATISTICS loads it, rows are
 * BLAgentsStatistics, and BLCashWalletFilter from the common filters namespace is the filter. It
 * is set to show as a card, and it overrides no action list or default action, so the base class
 * values apply.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Statistics.AgentsStatistics;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AgentControl
{
    public class AgentsStatisticsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Agents statistics";

        /// <summary>
        /// Only this descriptor in the agent folder sets IsShowAsCard to true.
        /// </summary>
        public override bool IsShowAsCard => true;

        public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_STATISTICS;

        public override Type TargetObjectType => typeof(BLAgentsStatistics);

        /// <summary>
        /// This filter comes from the shared Common.Filters namespace, not from an agent-specific
        /// one.
        /// </summary>
        public override Type FilterReportType => typeof(BLCashWalletFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo(Title);
    }
}
