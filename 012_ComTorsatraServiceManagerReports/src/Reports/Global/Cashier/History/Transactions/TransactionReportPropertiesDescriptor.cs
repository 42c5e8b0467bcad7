/*
 * Configures how BLTransaction rows appear in a report. Elapsed time gets a dedicated property
 * descriptor, and the Status column gets a colour chosen from the status value. The colour
 * formatter reads the status constants from the row's own Constants.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.PropertyDescriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions
{
    class TransactionReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLTransaction>
    {
        public override void Configure()
        {
            SetPropertyDescriptor(transaction => transaction.ElapsedTime, new ElapsedTimePropertyDescriptor());

            WithProperty<TypesSelector>(transaction => transaction.Status)
                .HasColorFormatter(FormatColorStatus);
        }

        /// <summary>
        /// Checks run in order and stop at the first match. Failed gives red, Locked orange,
        /// Pending gray and Started green. Approved, and any status not listed here, return null,
        /// which leaves the default colour.
        /// </summary>
        private static Color? FormatColorStatus(TypesSelector status, BLTransaction context)
        {
            BLPaymentOperationStatuses statuses = context.Constants.PaymentOperationStatuses;

            if (status.Selected.Equals(statuses.Approved))
                return null;
            if (status.Selected.Equals(statuses.Failed))
                return UserColors.RedColor;
            if (status.Selected.Equals(statuses.Locked))
                return UserColors.OrangeColor;
            if (status.Selected.Equals(statuses.Pending))
                return UserColors.GrayColor;
            if (status.Selected.Equals(statuses.Started))
                return UserColors.GreenColor;

            return null;
        }
    }
}
