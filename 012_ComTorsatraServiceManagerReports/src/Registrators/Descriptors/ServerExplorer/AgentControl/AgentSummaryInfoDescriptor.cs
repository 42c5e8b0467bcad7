/*
 * Supplies the settings for the agents list report: GET_AGENTS_LIST loads it, rows are
 * BLAgentSummaryInfo, BLAgentFilter is the filter, and it has the largest action list in the agent
 * folder. The actions come from several report namespaces: lock state, cashier adjustments and
 * payments, permission groups, revenue adjustment and activation. The default action,
 * OpenExplorerAction, is not one of the listed actions.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.ChangePermissionGroup;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Registration;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AgentControl
{
    public class AgentSummaryInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Agents list";

        public override MethodId LoadingMethodId => MethodIdCM.GET_AGENTS_LIST;

        public override Type TargetObjectType => typeof(BLAgentSummaryInfo);

        public override Type FilterReportType => typeof(BLAgentFilter);

        /// <summary>
        /// Title is wrapped in a one-element array here. The other agent descriptors pass the
        /// string directly, and either form carries the same single value.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo(new[] { Title });

        /// <summary>
        /// OpenExplorerAction does not appear in ActionTree below, so the default is separate from
        /// the listed actions.
        /// </summary>
        public override Type DefaultActionType => typeof(OpenExplorerAction);

        /// <summary>
        /// Four separators split eleven entries into five groups: lock and unlock, balance
        /// adjustment, payment, permission group change, then revenue adjustment and activation.
        /// The last two have no separator between them. A new fixed-size array is built on every
        /// read.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
                                                                   {
                                                                       new LockAgentAction(),
                                                                       new UnlockAgentAction(),
                                                                       new ActionSeparator(),
                                                                       new SetAgentBalanceAjustmentAction(),
                                                                       new ActionSeparator(),
                                                                       new MakeAgentPaymentAction(),
                                                                       new ActionSeparator(),
                                                                       new ChangeAgentPermissionsGroup(),
                                                                       new ActionSeparator(),
                                                                       new AgentRevenueAdjustmentAction(),
                                                                       new AgentActivationAction()
                                                                   };
    }
}
