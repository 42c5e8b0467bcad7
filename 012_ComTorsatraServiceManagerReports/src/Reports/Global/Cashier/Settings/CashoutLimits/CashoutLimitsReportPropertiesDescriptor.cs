/*
 * Applies the shared cashout-limit column formatting to CashoutLimitsReport rows and adds nothing
 * of its own.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;

internal class CashoutLimitsReportPropertiesDescriptor :
    CashoutLimitsSettingsReportPropertiesDescriptor<CashoutLimitsReport>
{
}
