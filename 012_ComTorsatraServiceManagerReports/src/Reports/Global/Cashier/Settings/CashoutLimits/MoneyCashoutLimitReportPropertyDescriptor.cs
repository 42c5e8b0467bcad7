/*
 * Formats money limit cells. Money.ZERO shows "unlim" in gray, and any other value is formatted
 * with the report's ServerFormatProvider in the default color.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;

internal class MoneyCashoutLimitReportPropertyDescriptor : ReportPropertyDescriptor<Money>
{
    public MoneyCashoutLimitReportPropertyDescriptor()
    {
        HasValueFormatter(Format);
        HasColorFormatter(FormatColor);
    }

    private static string Format(Money value, BLReportBase context) =>
        value == Money.ZERO ? "unlim" : string.Format(context.ServerFormatProvider, "{0}", value);

    private static Color? FormatColor(Money value) => value == Money.ZERO ? UserColors.GrayColor : null;
}
