/*
 * Configures how BLDeposit columns are rendered. Fraud deposits get a red color in the order
 * amount, player and top-up amount columns. Comment and deposit details use memo display, and
 * promo usages get their own property descriptor.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits
{
    internal class DepositReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLDeposit>
    {
        public override void Configure()
        {
            this.WithProperty(deposit => deposit.OrderAmount)
                .HasColorFormatter(FormatIsFraudColor);

            this.WithProperty(deposit => deposit.PlayerAccount)
                .HasColorFormatter(FormatIsFraudColor);

            this.WithProperty(deposit => deposit.TopUpAmount)
                .HasColorFormatter(FormatIsFraudColor);

            this.WithProperty(deposit => deposit.Comment)
                .AsMemo();

            this.WithProperty(deposit => deposit.DepositDetails)
                .AsMemo();

            this.SetPropertyDescriptor(deposit => deposit.PromoUsages, new PromoUsageGuidAndTypeReportPropertyDescriptor());
        }

        /// <summary>
        /// Returns null for a non-fraud deposit, so no color is applied, and the shared red color
        /// when IsFraud is set.
        /// </summary>
        private static Color? FormatIsFraudColor(BLDeposit context)
        {
            if (!context.IsFraud)
            {
                return null;
            }

            return UserColors.RedColor;
        }
    }
}
