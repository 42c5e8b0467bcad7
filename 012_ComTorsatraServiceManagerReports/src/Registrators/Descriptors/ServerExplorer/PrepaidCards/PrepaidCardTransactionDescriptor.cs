/*
 * Describes a Server Explorer report of prepaid card transactions. It does this by overriding
 * ReportDescriptor members with fixed values: a title, the GET_PREPAID_CARD_TRANSACTION_LIST
 * method id, the row type, the filter type and a permission entry.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Transactions;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PrepaidCards
{
    public class PrepaidCardTransactionDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Prepaid cards transactions";
        public override MethodId LoadingMethodId => MethodIdCM.GET_PREPAID_CARD_TRANSACTION_LIST;
        public override Type TargetObjectType => typeof(BLPrepaidCardTransaction);
        public override Type FilterReportType => typeof(BLPrepaidCardTransactionFilter);

        /// <summary>
        /// Each read builds a new PermissionsInfo from the same name text, so callers get an equal
        /// value but not the same instance twice.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Prepaid cards transactions (Server Explorer)");
    }
}
