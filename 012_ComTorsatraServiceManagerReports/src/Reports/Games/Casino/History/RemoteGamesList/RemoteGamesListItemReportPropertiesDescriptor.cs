/*
 * Sets how the Enabled column of the remote games list is displayed: as the words Enabled or
 * Disabled, with disabled rows greyed.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList
{
    internal class RemoteGamesListItemReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<RemoteGamesReport>
    {
        public override void Configure()
        {
            WithProperty(gamesListItem => gamesListItem.Enabled)
                .HasValueFormatter(FormatEnabled)
                .HasColorFormatter(FormatEnabledColor);
        }

        private static string FormatEnabled(bool enabled)
        {
            return enabled ? "Enabled" : "Disabled";
        }

        private static Color? FormatEnabledColor(bool enabled)
        {
            // Null leaves the default colour, so only disabled games get GrayColor.
            return enabled ? (Color?)null : UserColors.GrayColor;
        }
    }
}
