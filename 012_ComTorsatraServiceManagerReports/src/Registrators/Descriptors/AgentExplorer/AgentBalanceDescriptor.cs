/*
 * Declares four report descriptors for the agent explorer tree. Each is a ReportDescriptor that
 * also implements ITreeConfigReportItem, and each answers the framework through property overrides
 * that return constants: a title, the MethodIdCM id used to load rows, the row type, the filter
 * type and a permission name. Only the wallet summary does more. It hides its filter, asks for a
 * full reload when objects change, and supplies a default action and an action list split by a
 * separator. Every PermissionsInfo and array getter builds a new object on each call, so nothing
 * is shared between calls or instances.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Summary;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.RevenueFromPlayersGame;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.Summary;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.AgentsNestedBalance;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Statistics.RevenueSummary;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsBalance;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
    public class AgentWalletDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Summary"; }
        }

        /// <summary>
        /// Replaces the base default with true. The revenue settings descriptor makes the same
        /// choice, and those two are also the descriptors that hide their filter.
        /// </summary>
        public override bool FullReloadByChangedObjects
        {
            get
            {
                return true;
            }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENT_CASH_WALLETS; }
        }

        /// <summary>
        /// The filter is hidden, but FilterReportType still declares IGUIDArray, so the filter type
        /// remains part of the report even though users do not see it.
        /// </summary>
        public override bool VisibleFilter
        {
            get { return false; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentWallet); }
        }

        public override Type FilterReportType
        {
            get { return typeof(IGUIDArray); }
        }

        /// <summary>
        /// The permission name is a plain string literal inside a one-element array, so the
        /// compiler cannot check it; editing the text changes the permission name this report
        /// declares.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo(new string[] { "Agent summary (Agent Explorer)" }); }
        }

        public override Type DefaultActionType
        {
            get { return typeof (OpenObjectAction); }
        }

        /// <summary>
        /// A new array is returned on each get. ActionSeparator splits the preferred-wallet action
        /// from the visibility action. MakeAgentWalletPreferredAction is named by a partial
        /// namespace path that resolves through the enclosing Com.Torsatra.ServiceManager.Reports
        /// namespace.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                           {
                               new Reports.Users.Agent.Cashier.Summary.MakeAgentWalletPreferredAction(),
                               new ActionSeparator(),
                               new SetAgentWalletVisibilityAction()
                           };
            }
        }
    }

    /// <summary>
    /// Balance summary across agents, shown as BLAgentBalanceSummary rows under
    /// BLCashAccountingFilter. No visibility, reload or action members are overridden, so those
    /// come from ReportDescriptor.
    /// </summary>
    public class AgentsSummaryBalancesDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get 
            {
                return "Agents balance";
            }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENTS_SUMMARY_BALANCE; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentBalanceSummary); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLCashAccountingFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new string[] { "Agents balance (Agent Explorer)" });
            }
        }
    }

    /// <summary>
    /// Shares BLCashAccountingFilter with the balance summary above but loads with
    /// GET_AGENTS_NESTED_BALANCE. Actions and reload behaviour are left to the base class.
    /// </summary>
    public class AgentsNestedBalanceForAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get 
            {
                return "Agent's nested balance";
            }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENTS_NESTED_BALANCE; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentsNestedBalanceForAgent); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLCashAccountingFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new string[] { "Agent nested balance (Agent Explorer)" });
            }
        }

    }

    /// <summary>
    /// Uses BLCashTokensAccountingFilter instead of the cash accounting filter of the two balance
    /// descriptors above, and passes its permission name as a single string rather than an array.
    /// </summary>
    public class PrepaidCardsBalanceForAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Prepaid cards balance"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PREPAID_CARDS_BALANCE; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLPrepaidCardsBalanceForAgent); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLCashTokensAccountingFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Agent prepaid cards balance (Agent Explorer)");
            }
        }
    }
}
