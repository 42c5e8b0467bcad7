/*
 * Describes the agent IP history report of the agent explorer: the call id that loads it,
 * BLAgentIpHistory as row type, BLAgentIpHistoryFilter as filter type, and its permission name.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.IpHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
    public class AgentIpHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Properties

        public override string Title => "IP history";

        public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_IP_HISTORY;

        public override Type TargetObjectType => typeof(BLAgentIpHistory);

        public override Type FilterReportType => typeof(BLAgentIpHistoryFilter);

        /// <summary>
        /// A new PermissionsInfo is built each time the property is read.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
            => new PermissionsInfo(new[] { "Agent IP history (Agent Explorer)" });

        #endregion
    }
}
