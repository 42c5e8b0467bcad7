/*
 * Describes the agent withdrawals report: BLAgentCreditback rows loaded with
 * GET_AGENT_CREDIT_BACKS under BLAgentCreditbackFilter. Its only action is
 * ViewAgentWithdrawalsPaymentMeansAction.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Creditbacks;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory
{
    public class AgentCreditbackDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Withdrawals";
            }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENT_CREDIT_BACKS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLAgentCreditback); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLAgentCreditbackFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new string[] { "Agent withdrawals (Agent Explorer)" });
            }
        }

        #region ITreeConfigReportItem Members

        /// <summary>
        /// DefaultActionType is not overridden, so the default comes from ReportDescriptor even
        /// though the tree holds a single action. A new one-element array is built on each get.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                           {
                               new ViewAgentWithdrawalsPaymentMeansAction()                               
                           };
            }
        }
        #endregion
    }
}
