/*
 * Describes the prepaid cards balance report, which loads BLPrepaidCardsBalance rows through
 * GET_PREPAID_CARDS_BALANCE.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsBalance;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Accounting
{
    public class PrepaidCardsBalanceDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Prepaid cards balance";

        public override MethodId LoadingMethodId => MethodIdCM.GET_PREPAID_CARDS_BALANCE;

        public override Type TargetObjectType => typeof(BLPrepaidCardsBalance);

        /// <summary>
        /// The type is written with its full namespace because Common.Filters is not imported in
        /// this file. It is the shared cash tokens accounting filter, so an edit to it affects
        /// every report that uses it.
        /// </summary>
        public override Type FilterReportType => typeof(Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.BLCashTokensAccountingFilter);

        /// <summary>
        /// Each read yields a new PermissionsInfo for the Server Explorer prepaid cards key.
        /// </summary>
        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Prepaid cards balance (Server Explorer)");
    }
}
