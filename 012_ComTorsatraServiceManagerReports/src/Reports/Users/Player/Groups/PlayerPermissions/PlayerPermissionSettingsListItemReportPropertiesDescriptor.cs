/*
 * Tells the report to render AllowedGroups and DeniedGroups as HTML memo fields, with FormatGroups
 * producing the text.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.PlayerPermissions
{
    internal class PlayerPermissionSettingsListItemReportPropertiesDescriptor :
        ReportObjectPropertiesDescriptor<BLPlayerPermissionSettingsListItem>
    {
        public override void Configure()
        {
            WithProperty(playerPermissionSettingsListItem => playerPermissionSettingsListItem.AllowedGroups)
                .HasValueFormatter(FormatGroups)
                .AsHtml().AsMemo();

            WithProperty(playerPermissionSettingsListItem => playerPermissionSettingsListItem.DeniedGroups)
                .HasValueFormatter(FormatGroups)
                .AsHtml().AsMemo();
        }

        /// <summary>
        /// Strikes out deleted groups, sorts the result and joins it with line breaks; for example
        /// "Beta" and a deleted "Alpha" become "Beta" and "&lt;s&gt;Alpha&lt;/s&gt;". Sorting runs
        /// on these formatted strings, so the markup counts in the order.
        /// </summary>
        private static string FormatGroups(IReadOnlyList<BLPlayerGroupName> groups)
        {
            var groupsList = groups.Select(
                group => group.Status == PlayerGroupStatus.Deleted
                    ? $"<s>{group.Name}</s>"
                    : group.Name).ToList();
            groupsList.Sort();

            return StringUtils.GetSeparatedString(groupsList, "<br>");
        }
    }
}
