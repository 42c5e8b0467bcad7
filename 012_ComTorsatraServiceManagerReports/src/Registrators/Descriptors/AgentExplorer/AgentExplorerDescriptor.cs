/*
 * Assembles the agent explorer: its identity strings, the root report, the ordered tree of report
 * items and the ordered list of actions. Each other descriptor in this group appears in it,
 * AgentDescriptor as the root and the rest inside ReportTree, next to folder and action types
 * imported from other namespaces. Every property is expression-bodied, so each read creates fresh
 * descriptor and action objects rather than returning shared ones.
 */
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PrepaidCards;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.ChangePermissionGroup;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Authorization;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
    public class AgentExplorerDescriptor : ExplorerDescriptor
    {
        #region Properties

        /// <summary>
        /// nameof yields the last identifier of the enclosing namespace segment, so Id is the
        /// string "AgentExplorer" and follows that namespace if it is renamed.
        /// </summary>
        public override string Id => nameof(AgentExplorer);

        public override string Name => "Agent Explorer";

        public override string ShortName => "AgE";

        /// <summary>
        /// The root report is kept out of ReportTree, and a new AgentDescriptor is returned on each
        /// read.
        /// </summary>
        public override ReportDescriptor RootReport => new AgentDescriptor();

        /// <summary>
        /// Typed as ICollection but backed by an array, so Add or Remove on it throws
        /// NotSupportedException; entries keep the order written here, with the three folder types
        /// last.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
        {
            new AgentPersonalDescriptor(),
            new AgentWalletDescriptor(),
            new AgentsSummaryBalancesDescriptor(),
            new AgentsNestedBalanceForAgentDescriptor(),
            new PrepaidCardsBalanceForAgentDescriptor(),
            new AgentRevenueSummaryDescriptor(),
            new AgentReferredPlayerDescriptor(),
            new AgentRevenueFromPlayersGamesDescriptor(),
            new AgentReferredAgentDescriptor(),
            new AgentRevenuePercentDescriptor(),
            new AgentChargebackForReferredPlayersDescriptor(),
            new AgentIpHistoryDescriptor(),
            new PaymentHistoryFolder(),
            new PromotionalCodesFolder(),
            new PrepaidCardsFolder()
        };

        /// <summary>
        /// Exposed as IReadOnlyList, so index order is the order written here; ActionSeparator
        /// entries are items of the list like any action and sit between groups of actions.
        /// </summary>
        public override IReadOnlyList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new SetAgentBalanceAjustmentForAgentAction(),
            new MakeManualDepositForAgenAction(),
            new AgentCompulsoryCashoutAction(),
            new CreatePaymentMeansForAgentAction(),
            new ActionSeparator(),
            new MakeAgentPaymentForAgentAction(),
            new ActionSeparator(),
            new AgentRevenueAdjustmentForAgentAction(),
            new ActionSeparator(),
            new ManualAgentReferringPlayerAction(),
            new ManualAgentReferringAgentAction(),
            new ActionSeparator(),
            new ChangeAgentPermissionsGroupForAgentAction(),
            new ActionSeparator(),
            new CreatePromotionalCodeForAgentAction(),
            new ActionSeparator(),
            new ActionSeparator(),
            new ResetAgentPasswordAction(),
            new ActionSeparator(),
            new AuthorizationViaAgentAction()
        };
        #endregion
    }
}
