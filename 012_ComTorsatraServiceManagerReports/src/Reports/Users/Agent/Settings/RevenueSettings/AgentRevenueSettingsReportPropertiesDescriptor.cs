/*
 * Describes how agent revenue settings rows render in a report. The single Value column is emitted
 * as HTML: either a percent, or a comma-separated list of player group names. It is grayed when a
 * group list is empty.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.UIComponents;
using System.Drawing;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings
{
    internal class AgentRevenueSettingsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLAgentRevenueSettings>
    {
        public override void Configure()
        {
            WithProperty(revenueSettings => revenueSettings.Value)
                .HasValueFormatter(Format)
                .HasColorFormatter(FormatColor)
                .AsHtml();
        }

        private static string Format(AgentRevenueSettingsValue percents)
        {
            // Percent values render with the culture's default decimal places; for example, 12.5
            // becomes "12.50 %" under a two-digit culture.
            if (!percents.IsPlayerGroups)
                return $"{percents.Percent:f} %";

            if (!percents.PlayerGroups.Any())
                return "not set";

            // Deleted groups stay listed but are struck through; for example, active A and deleted
            // B give "A, <s>B</s>".
            var playerGroupNames = percents.PlayerGroups
                .Select((BLPlayerGroupName groupName) => groupName.Status == PlayerGroupStatus.Deleted
                    ? $"<s>{groupName.Name}</s>"
                    : groupName.Name);

            return string.Join(", ", playerGroupNames);
        }

        /// <summary>
        /// Gray applies only to the "not set" case; null keeps the report's default color.
        /// </summary>
        private static Color? FormatColor(AgentRevenueSettingsValue percents)
            => percents.IsPlayerGroups && !percents.PlayerGroups.Any() ? (Color?)UserColors.GrayColor : null;
    }
}
