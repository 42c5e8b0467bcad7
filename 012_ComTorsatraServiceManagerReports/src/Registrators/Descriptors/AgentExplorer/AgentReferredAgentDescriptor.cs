/*
 * Describes the referred-agents report of the agent explorer and the actions offered on it. The
 * report loads through MethodIdCM.GET_AGENT_REVENUE_FROM_AGENTS into BLAgentReferredAgent rows
 * with BLAgentRevenueFromAgentsFilter as filter type, and its action list holds four action types
 * split by separators.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
    public class AgentReferredAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Properties

        public override string Title => "Referred agents";

        public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_REVENUE_FROM_AGENTS;

        public override Type TargetObjectType => typeof(BLAgentReferredAgent);

        public override Type FilterReportType => typeof(BLAgentRevenueFromAgentsFilter);

        public override PermissionsInfo PermissionsInfo
            => new(new[] { "Referred agents to agent (Agent Explorer)" });

        #endregion

        #region ITreeConfigReportItem Members

        /// <summary>
        /// The default is the first entry of ActionTree below; changing one without the other
        /// leaves a default that is not in the list.
        /// </summary>
        public override Type DefaultActionType => typeof(ChangeReferredAgentRevenuePercentAction);

        /// <summary>
        /// A new fixed-size array on each read; the two ActionSeparator entries split it into three
        /// groups of one, two and one action.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
            {
                new ChangeReferredAgentRevenuePercentAction(),
                new ActionSeparator(),
                new ActivateAgentRefferedAgentAction(),
                new DeactivateAgentRefferedAgentAction(),
                new ActionSeparator(),
                new CreateTransferBetweenAgentsAction()
            };

        #endregion
    }
}
