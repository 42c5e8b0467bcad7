/*
 * Describes the agent cashouts report and declares the filter it uses. The descriptor loads
 * BLAgentCashout rows with GET_AGENT_CASHOUTS. It offers approve and reversal actions plus a view
 * of the agent's payment means, and makes approval the default. AgentCashoutFilter extends
 * BLCashoutFilter with an initiator property limited to four initiator kinds, and fixes the order
 * in which its properties are listed.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory
{
    public class AgentCashoutDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Cashouts";
            }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENT_CASHOUTS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentCashout); }
        }

        public override Type FilterReportType
        {
            get { return typeof(AgentCashoutFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new string[] { "Agent cashouts (Agent Explorer)" });
            }
        }

        /// <summary>
        /// Approval is both the default action and the first ActionTree entry.
        /// </summary>
        public override Type DefaultActionType
        {
            get { return typeof(AgentCashoutApproveAction); }
        }

        #region ITreeConfigReportItem Members

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                           {
                               new AgentCashoutApproveAction(),
                               new AgentCashoutReversalAction(),
                               new ActionSeparator(),
                               new ViewPaymentMeansForAgentAction()
                           };
            }
        }
        
        #endregion
    }

    /// <summary>
    /// Has the standard SerializationInfo/StreamingContext constructor, so it can be rebuilt by
    /// serialization. All constructors are protected, so other code refers to it through
    /// FilterReportType as a Type rather than creating it with new.
    /// </summary>
    [Serializable, Paging, ClassVersion("1.0")]
    internal class AgentCashoutFilter : BLCashoutFilter
    {
        protected AgentCashoutFilter(IServer server)
            : base(server)
        {}

        protected AgentCashoutFilter(SerializationInfo si, StreamingContext ctx) :
            base(si, ctx)
        { }

        protected AgentCashoutFilter()
        { }

        /// <summary>
        /// InitiatorTypes restricts this property to four initiator kinds: admin, player, agent and
        /// affiliate. The attribute is reached through a partial namespace path.
        /// </summary>
        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.Any)]
        [Reports.Common.Attributes.InitiatorTypes(
            InitiatorType.Admin, 
            InitiatorType.Player,
            InitiatorType.Agent,
            InitiatorType.Affiliate
        )]
        public InitiatorFilters InitiatorFilters
        {
            // initiatorFilters is not declared in this class, so it must come from BLCashoutFilter
            // or one of its ancestors.
            get { return initiatorFilters; }
            set { initiatorFilters = value; }
        }

        /// <summary>
        /// Property names are given as strings. Renaming InitiatorFilters or an inherited property
        /// without updating this list leaves an entry that matches nothing, and the compiler will
        /// not catch it.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] { "ReportPeriodWithTime", "Wallets", "CashoutId", "InitiatorFilters", "Status" };
        }

    }
}
