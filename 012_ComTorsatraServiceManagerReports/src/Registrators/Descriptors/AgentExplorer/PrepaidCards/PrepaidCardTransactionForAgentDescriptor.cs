/*
 * Describes the agent's prepaid card transactions report: its title, the method id used to load
 * rows, the row type, an agent-specific filter and a permission entry. It has no actions or nested
 * reports of its own.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Transactions;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer.PrepaidCards
{
    public class PrepaidCardTransactionForAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title { get { return "Prepaid cards transactions"; } }

        public override MethodId LoadingMethodId => MethodIdCM.GET_PREPAID_CARD_TRANSACTION_LIST;

        public override Type TargetObjectType => typeof(BLPrepaidCardTransaction);

        /// <summary>
        /// The filter type is the agent-specific variant, while the row type above,
        /// BLPrepaidCardTransaction, has no agent suffix.
        /// </summary>
        public override Type FilterReportType => typeof(BLPrepaidCardTransactionForAgentFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent prepaid cards transactions (Agent Explorer)");
    }
}
