using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.UIComponents;
using System;
using System.Drawing;
using System.Linq.Expressions;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean {
    /// <summary>
    /// Defines the report properties descriptor for <see cref="BLPaymentMeansListItem"/>.
    /// </summary>
    internal class PaymentMeansListItemReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPaymentMeansListItem> {

        /// <inheritdoc />
        public override void Configure() {
            // Details can be long, so it is shown as a memo field.
            WithProperty(paymentMeansListItem => paymentMeansListItem.Details).AsMemo();

            // Statuses
            WithProperty(paymentMeansListItem => paymentMeansListItem.Status)
                .HasColorFormatter(FormatStatusColor);

            // Dates
            WithProperty(paymentMeansListItem => paymentMeansListItem.LastDeposits)
                .HasValueFormatter(FormatDateTime);
            WithProperty(paymentMeansListItem => paymentMeansListItem.LastWithdrawals)
                .HasValueFormatter(FormatDateTime);
        }

        /// <summary>
        /// Get Gray color of status if it does not equals Active.
        /// </summary>
        /// <param name="context">BL-object to be formatted.</param>
        /// <returns>Formatted <see cref="Color"/>.</returns>
        private static Color? FormatStatusColor(BLPaymentMeansListItem context) {
            BLPaymentMeanStatuses paymentMeanStatuses = context.Constants.PaymentMeanStatuses;

            // Any status other than Active, not only Deleted, is grayed; null keeps the default
            // colour.
            return !context.Status.Equals(paymentMeanStatuses.Active)
                ? UserColors.GrayColor
                : default(Color?);
        }

        /// <summary>
        /// Formats date time if it has a value, converting it to local time and formatting it to string.
        /// </summary>
        /// <param name="dateTime">Date time to format.</param>
        /// <returns>Formatted date time if it has a value. Otherwise, null.</returns>
        private static String FormatDateTime(DateTime? dateTime) {
            // The raw value is turned into local time only when it is shown, so the stored value
            // is left unchanged; null stays empty.
            return dateTime.HasValue
                ? String.Format(new DateFormatProvider(), "{0}", GetLocalDateTime(dateTime.Value))
                : default;
        }
    }
}
