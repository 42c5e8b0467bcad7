/*
 * Sets how transaction fee rows appear in the report. The currency code cell gets a red color when
 * the row's currency is active. The deposit amount range is shown as readable text, with a zero
 * bound treated as open on that side.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    internal class TransactionFeeFromPlayersReportPropertiesDescriptor :
        ReportObjectPropertiesDescriptor<BLTransactionFeeFromPlayers>
    {
        public override void Configure()
        {
            WithProperty(transactionFeeFromPlayers => transactionFeeFromPlayers.CurrencyCode)
                .HasColorFormatter(FormatCurrencyActive);
			
            WithProperty(transactionFeeFromPlayers => transactionFeeFromPlayers.DepositAmount)
                .HasValueFormatter(FormatDepositAmount);
        }

        private static Color? FormatCurrencyActive(BLTransactionFeeFromPlayers context)
        {
            // For inactive currencies no color is supplied, because default(Color?) is null.
            return context.CurrencyActive ? UserColors.RedColor : default(Color?);
        }

        /// <summary>
        /// Four phrasings, chosen by which bounds are zero. In an en-US culture, (0, 0) gives
        /// "any", (0, 500) gives "up to 500.00", (100, 0) gives "100.00 and more" and (100, 500)
        /// gives "100.00 - 500.00".
        /// </summary>
        private static string FormatDepositAmount((decimal minAmount, decimal maxAmount) range)
        {
            if (range.minAmount == decimal.Zero && range.maxAmount == decimal.Zero)
            {
                return "any";
            }
			
            if (range.minAmount == decimal.Zero)
            {
                return $"up to {range.maxAmount:n}";
            }

            if (range.maxAmount == decimal.Zero)
            {
                return $"{range.minAmount:n} and more";
            }
			
            return $"{range.minAmount:n} - {range.maxAmount:n}";
        }
    }
}
