/*
 * Shared column formatting for cashout limit rows. Money columns use
 * MoneyCashoutLimitReportPropertyDescriptor. The integer columns show a word for zero and gray it:
 * a PeriodHours of 0 shows "not set" in gray, a PeriodHours of 24 shows "24" in the default color,
 * and a MaxNumberForPeriod of 0 shows "unlim".
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;

internal class CashoutLimitsSettingsReportPropertiesDescriptor<T> : ReportObjectPropertiesDescriptor<T>
    where T : CashoutLimitsReport
{
    public override void Configure()
    {
        SetPropertyDescriptor(settings => settings.MinSingle, new MoneyCashoutLimitReportPropertyDescriptor());
        SetPropertyDescriptor(settings => settings.MaxSingle, new MoneyCashoutLimitReportPropertyDescriptor());
        WithProperty(settings => settings.PeriodHours)
            .HasValueFormatter(FormatPeriod)
            .HasColorFormatter(FormatIntColor);
        WithProperty(settings => settings.MaxNumberForPeriod)
            .HasValueFormatter(FormatMaxNumber)
            .HasColorFormatter(FormatIntColor);
        SetPropertyDescriptor(settings => settings.MaxAmountForPeriod, new MoneyCashoutLimitReportPropertyDescriptor());
    }

    private static string FormatPeriod(int value) => value == 0 ? "not set" : value.ToString();

    private static string FormatMaxNumber(int value) => value == 0 ? "unlim" : value.ToString();

    /// <summary>
    /// Returning null keeps the default color for non-zero values.
    /// </summary>
    private static Color? FormatIntColor(int value) => value == 0 ? UserColors.GrayColor : null;
}
