/*
 * Sets how the columns of PlayLimitReport are shown. It registers value formatters for player
 * groups, limit, last change and seats, and a gray name color for default limits. The player
 * groups column is marked as HTML memo text. The formatters take their lists straight from the
 * report and rely on its constructor having replaced null lists with empty ones.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;

internal class PlayLimitReportReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<PlayLimitReport>
{
    public override void Configure()
    {
        WithProperty(playLimitReport => playLimitReport.Name)
            .HasColorFormatter(FormatNameColor);

        WithProperty(playLimitReport => playLimitReport.PlayerGroups)
            .HasValueFormatter(FormatPlayerGroups)
            .AsHtml()
            .AsMemo();

        WithProperty(playLimitReport => playLimitReport.Limit)
            .HasValueFormatter(FormatLimit);

        WithProperty(playLimitReport => playLimitReport.LastChanged)
            .HasValueFormatter(FormatLastChanged);

        WithProperty(report => report.Seats)
            .HasValueFormatter(FormatSeats);
    }
    
    private static Color? FormatNameColor(string name, PlayLimitReport context)
    {
        // Returning null leaves the normal color for limits that are not default.
        return context.IsDefault ? UserColors.GrayColor : default(Color?);
    }

    private static string FormatPlayerGroups(IReadOnlyList<BLPlayerGroupName> playerGroupNames)
    {
        // An empty list shows as "All". Otherwise each name goes on its own line, and deleted
        // groups are wrapped in <s> so the HTML column shows them struck through.
        if (!playerGroupNames.Any())
        {
            return "All";
        }

        return StringUtils.GetMultiLineString(playerGroupNames
            .Select(playerGroup => playerGroup.Status == PlayerGroupStatus.Deleted
                ? $"<s>{playerGroup.Name}</s>"
                : playerGroup.Name).ToList
        ());
    }

    private static string FormatLimit(int limit)
    {
        // Zero or a negative value reads "Unlimited". For example, 0 gives "Unlimited" and 4 gives
        // "4".
        return limit <= 0 ? "Unlimited" : limit.ToString();
    }

    private static string FormatLastChanged(LastChangeDateReportValue lastChanged, PlayLimitReport context)
    {
        var formattedValue = new System.Text.StringBuilder();
        
        // The stored time is converted to local time and then written with the "G" format of the
        // current culture, which is the short date plus the long time.
        formattedValue.Append(GetLocalDateTime(lastChanged.Value).ToString("G"));

        // The " by <login>" suffix is added only when the login is not blank.
        if (!string.IsNullOrWhiteSpace(lastChanged.InitiatorLogin))
        {
            formattedValue.Append(" by ");
            formattedValue.Append(lastChanged.InitiatorLogin);
        }

        return formattedValue.ToString();
    }

    private static string FormatSeats(IReadOnlyList<int> seats)
    {
        // For example, [2, 6] gives "2, 6" and an empty list gives "All".
        return seats.Any() ? string.Join(", ", seats) : "All";
    }
}
