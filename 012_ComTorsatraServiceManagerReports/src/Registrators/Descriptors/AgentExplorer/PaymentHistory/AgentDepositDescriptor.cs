/*
 * Describes the agent deposits report: BLAgentDeposit rows loaded with GET_AGENT_DEPOSITS and
 * filtered by BLCashOperationListFilter. ViewAgentDepositPaymentMeansAction is its only action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Deposits;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory
{
    public class AgentDepositDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Deposits";
            }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENT_DEPOSITS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentDeposit); }
        }

        public override Type FilterReportType
        {
            // The filter is named by a partial path because its namespace,
            // Reports.Reports.Common.Filters, is not imported by the using directives above. The
            // path resolves through the enclosing Com.Torsatra.ServiceManager.Reports namespace.
            get { return typeof(Reports.Common.Filters.BLCashOperationListFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new string[] { "Agent deposits (Agent Explorer)" });
            }
        }

        /// <summary>
        /// Builds a new one-element array on each get. DefaultActionType is not overridden here, so
        /// this entry is not declared as the default.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                           {
                               new ViewAgentDepositPaymentMeansAction()
                           };
            }
        }
    }
}
