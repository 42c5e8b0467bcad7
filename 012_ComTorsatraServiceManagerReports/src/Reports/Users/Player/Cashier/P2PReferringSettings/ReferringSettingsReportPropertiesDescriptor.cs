/*
 * Configures how BLReferringSettings objects appear in the report property view, with BonusStatus
 * shown in bold.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    internal class ReferringSettingsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLReferringSettings>
    {
        public override void Configure()
        {
            WithProperty(referringSettings => referringSettings.BonusStatus).AsBoldFont();
        }
    }
}
