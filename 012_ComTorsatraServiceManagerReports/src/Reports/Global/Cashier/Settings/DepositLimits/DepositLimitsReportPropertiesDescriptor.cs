/*
 * Sets how deposit limit rows are displayed. The currency name column gets a color formatter that
 * grays out rows whose currency is inactive.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    internal class DepositLimitsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLDepositLimits>
    {
        public override void Configure()
        {
            WithProperty(depositLimits => depositLimits.CurrencyName)
                .HasColorFormatter(FormatCurrencyActiveColor);
        }

        private static Color? FormatCurrencyActiveColor(BLDepositLimits context)
        {
            // Returning null means no override color, so active currencies keep the grid's normal
            // text color.
            return context.CurrencyActive ? (Color?)null : UserColors.GrayColor;
        }
    }
}
