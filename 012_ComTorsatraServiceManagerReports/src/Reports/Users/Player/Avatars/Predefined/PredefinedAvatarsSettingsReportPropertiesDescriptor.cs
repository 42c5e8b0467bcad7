/*
 * Configures how the report's status name and total are rendered. Both go through one formatter
 * that returns an empty string when the pack is Deleted and the value's ToString otherwise, so a
 * deleted pack with total 12 shows a blank Total instead of "12".
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined;

internal class PredefinedAvatarsSettingsReportPropertiesDescriptor
    : ReportObjectPropertiesDescriptor<PredefinedAvatarsSettingsReport>
{
    public override void Configure()
    {
        WithProperty(report => report.StatusName)
            .HasValueFormatter(FormatValue<string>);

        WithProperty(report => report.Total)
            .HasValueFormatter(FormatValue<int>);
    }

    private static string FormatValue<T>(T value, PredefinedAvatarsSettingsReport report)
    {
        if (report.Status == AvatarsPackStatus.Deleted)
        {
            return string.Empty;
        }

        return value.ToString();
    }
}
