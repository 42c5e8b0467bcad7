/*
 * Adds a Type column to the shared cashout limit formatting, showing "Personal" or "Default" for
 * the PersonalLimits flag.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;

internal class PlayerCashoutLimitsReportPropertiesDescriptor : CashoutLimitsSettingsReportPropertiesDescriptor<PlayerCashoutLimitsReport>
{
    public override void Configure()
    {
        // base.Configure runs first, so the shared money and integer formatters stay in place
        // before the Type column is added.
        base.Configure();
        WithProperty(cashoutLimitsSettings => cashoutLimitsSettings.PersonalLimits)
            .HasValueFormatter(FormatPersonalLimits);
    }

    private static string FormatPersonalLimits(bool personalLimits) => personalLimits ? "Personal" : "Default";
}
