/*
 * Supplies the settings for the cashouts report: GET_ACC_CASHOUT loads BLPlayerCashoutRequest
 * rows, filtered by BLAccCashoutFilter. The actions are approve, reverse and view payment means,
 * and approve is the default. Each read of PermissionsInfo or ActionTree builds new objects.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    public class AccCashoutDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Cashouts";

        public override MethodId LoadingMethodId => MethodIdCM.GET_ACC_CASHOUT;

        public override Type TargetObjectType => typeof(BLPlayerCashoutRequest);

        public override Type FilterReportType => typeof(BLAccCashoutFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Cashouts (Server Explorer)");

        /// <summary>
        /// The same type as the first ActionTree entry, so approve is both the default and the
        /// first listed action.
        /// </summary>
        public override Type DefaultActionType => typeof(CashoutApproveAction);

        /// <summary>
        /// The separator keeps approve and reversal apart from ViewPaymentMeansAction, which comes
        /// from a separate ViewPaymentMean namespace. The array is fixed-size.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
                                                                   {
                                                                       new CashoutApproveAction(),
                                                                       new CashoutReversalAction(),
                                                                       new ActionSeparator(),
                                                                       new ViewPaymentMeansAction()
                                                                   };
    }
}
