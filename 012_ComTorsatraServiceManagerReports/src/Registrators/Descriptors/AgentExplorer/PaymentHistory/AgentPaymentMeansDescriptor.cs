/*
 * Describes the agent payment means report. It loads with GET_AGENTS_PAYMENT_MEANS_LIST but reuses
 * the player row type BLPlayerPaymentMeansListItem, filtered by BLAgentPaymentMeansFilter. Its
 * actions open a payment mean and mark one as active or deleted.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PaymentHistory
{
    public class AgentPaymentMeansDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Payment means";
            }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_AGENTS_PAYMENT_MEANS_LIST; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLPlayerPaymentMeansListItem); }
        }

        public override Type FilterReportType
        {
            get { return typeof (BLAgentPaymentMeansFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo(new string[] { "Payment means (Agent Explorer)" });
            }
        }

        /// <summary>
        /// The separator divides the open action from the two marking actions. DefaultActionType is
        /// left to ReportDescriptor even though the open action heads the list.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                           {
                               new OpenPaymentMeansAgentAction(),
                               new ActionSeparator(),
                               new MarkPaymentMeansAsActiveAgentAction(),
                               new MarkPaymentMeansAsDeletedAgentAction()
                           };
            }
        }
    }
}
