/*
 * Turns player-notification list items into the text shown in report columns. Configure registers
 * one formatter per property: message, schedule, status, filter, link and notification types. The
 * schedule, status and link formatters also read the whole list item passed as context, because
 * their text depends on sibling values such as the schedule, finisher, finish date or server.
 * Dates are converted with GetLocalDateTime and printed through a TournamentDateFormatProvider. A
 * formatter returns null for enum values it does not handle.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;

class PlayerNotificationListItemReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPlayerNotificationListItem>
{
    /// <summary>
    /// Each WithProperty chain ties one property to its formatter. The message gets a short value
    /// text plus a separate HTML description, and the schedule is shown as a memo because the Daily
    /// text spans two lines.
    /// </summary>
    public override void Configure()
    {
        WithProperty(playerNotificationListItem => playerNotificationListItem.Message)
            .HasValueFormatter(FormatMessage)
            .HasValueDescriptionFormatter(FormatMessageDescription)
            .AsValueDescriptionHtml();

        WithProperty(playerNotificationListItem => playerNotificationListItem.Schedule)
            .HasValueFormatter<string>(FormatSchedule)
            .AsMemo();

        WithProperty(playerNotificationListItem => playerNotificationListItem.Status)
            .HasValueFormatter<string>(FormatStatus);

        WithProperty(playerNotificationListItem => playerNotificationListItem.Filter)
            .HasValueFormatter(FormatFilter);

        WithProperty(playerNotificationListItem => playerNotificationListItem.Link)
            .HasValueFormatter<string>(FormatLink);

        WithProperty(playerNotificationListItem => playerNotificationListItem.NotificationTypes)
            .HasValueFormatter<PlayerNotificationTypeListFormatter>();
    }

    /// <summary>
    /// For Immediately the date comes from the list item's StartDate rather than the schedule's.
    /// For OnSpecificDate it comes from the schedule's StartDate.
    /// </summary>
    private static string? FormatSchedule(BLPlayerNotificationSchedule schedule,
        BLPlayerNotificationListItem context)
    {
        var formatProvider = new TournamentDateFormatProvider();

        switch (schedule.Type)
        {
            case PlayerNotificationScheduleType.Immediately:
                return string.Format(formatProvider, "Once on {0}", GetLocalDateTime(context.StartDate));
            case PlayerNotificationScheduleType.OnSpecificDate:
                return string.Format(formatProvider, "Once on {0}", GetLocalDateTime(schedule.StartDate));
            case PlayerNotificationScheduleType.Daily:
                // Times are time-of-day offsets, so each is added to today's UTC date before local
                // conversion. This lets the local clock reading reflect the current offset; a
                // 07:00 offset with a +03:00 offset reads "10:00".
                var today = TimeZoneManager.GetUtcToday();
                var times = schedule
                    .Times
                    .Select(time => today + time)
                    .Select(GetLocalDateTime)
                    .Select(dateTime => dateTime.ToString("HH:mm"))
                    .ToList();

                var stringBuilder = new StringBuilder();
                stringBuilder.Append("Daily at ");
                // AppendLine puts the date range on a second line, for example "Daily at 09:00,
                // 18:00" then "From 01 Jan 2024 to 31 Jan 2024".
                stringBuilder.AppendLine(StringUtils.GetCommaSeparatedString(times));
                stringBuilder.Append("From ");
                stringBuilder.Append(GetLocalDateTime(schedule.StartDate).ToString("dd MMM yyyy"));
                stringBuilder.Append(" to ");
                stringBuilder.Append(GetLocalDateTime(schedule.EndDate).ToString("dd MMM yyyy"));
                return stringBuilder.ToString();
            default:
                return null;
        }
    }

    /// <summary>
    /// Scheduled statuses for OnSpecificDate and Daily get a concrete next-send time. Any other
    /// case falls through to the switch below.
    /// </summary>
    private static string? FormatStatus(MessageStatus status, BLPlayerNotificationListItem context)
    {
        var formatProvider = new TournamentDateFormatProvider();
        var schedule = context.Schedule;


        if (status == MessageStatus.Scheduled)
        {
            if (schedule.Type == PlayerNotificationScheduleType.OnSpecificDate)
            {
                return string.Format(formatProvider, "Scheduled on {0}", GetLocalDateTime(schedule.StartDate));
            }

            if (schedule.Type == PlayerNotificationScheduleType.Daily)
            {
                // Sorting makes the inner loop meet the earliest time of each day first, so the
                // first match is the next occurrence.
                var times = schedule.Times.ToList();
                times.Sort();
                var now = TimeZoneManager.GetUtcNow();
                // The search starts at whichever is later, now or the schedule start. Example:
                // times {18:00, 09:00} sort to {09:00, 18:00} and now is 12:00 on day D, after
                // StartDate. D 09:00 is before start and is skipped, so D 18:00 is returned.
                var start = now > schedule.StartDate ? now : schedule.StartDate;
                // Days run up to but not including EndDate. If no time qualifies, the Scheduled
                // status reaches the switch below, which has no Scheduled arm, and null is
                // returned.
                for (var date = start.Date; date < schedule.EndDate; date = date.AddDays(1))
                {
                    foreach (var time in times)
                    {
                        var dateTime = date + time;
                        if (dateTime >= start)
                        {
                            return string.Format(formatProvider, "Scheduled on {0}", GetLocalDateTime(dateTime));
                        }
                    }
                }
            }
        }

        return status switch
        {
            MessageStatus.Active => "Active",
            MessageStatus.Canceled => string.Format(formatProvider, "Canceled by {0} at {1}", context.Finisher.Name,
                GetLocalDateTime(context.FinishedDate)),
            MessageStatus.Finished => string.Format(formatProvider, "Finished on {0}",
                GetLocalDateTime(context.FinishedDate)),
            _ => null
        };
    }

    /// <summary>
    /// Produces a one-line preview. It removes the editor mode, turns &lt;br&gt; into spaces,
    /// strips tags and keeps at most the first 30 characters; a 12-character message is returned
    /// whole.
    /// </summary>
    private static string FormatMessage(string message)
    {
        message =  HTMLTools.RemoveHtmlEditorModeFromText(message);
        message = message.Replace("<br>", " ");
        // Strips any tag text; entities such as &amp; stay as written.
        message = Regex.Replace(message, "</?[^>]*>", string.Empty);
        var length = Math.Min(message.Length, 30);
        return message.Substring(0, length);
    }
    
    /// <summary>
    /// Keeps the HTML, so the description shows the formatted message.
    /// </summary>
    private static string FormatMessageDescription(string message)
    {
        return HTMLTools.RemoveHtmlEditorModeFromText(message);
    }

    private static string FormatFilter(BLPlayerNotificationFilter filter)
    {
        // A rule name wins over the player list.
        if (!string.IsNullOrEmpty(filter.RuleName))
        {
            return filter.RuleName;
        }

        var playerNames = filter
            .Players
            .Select(player => player.Name)
            .ToArray();

        // Long lists are shortened. With 10 names the first 5 are joined and " and 5 more" is
        // appended. With exactly 8 names all 8 are joined.
        if (playerNames.Length > 8)
        {
            return string.Join(", ", playerNames, 0, 5) + $" and {playerNames.Length - 5} more";
        }

        return string.Join(", ", playerNames);
    }

    /// <summary>
    /// Web links show their URL. Tournament and setting links are rendered from caption data for
    /// the item's server.
    /// </summary>
    private static string FormatLink(BLInternalLink internalLink,
        BLPlayerNotificationListItem context)
    {
        return internalLink.Type switch
        {
            InternalLinkType.Web => internalLink.Url,
            InternalLinkType.TournamentSetting => TournamentSettingsCaptionDataFormatter.Format(
                internalLink.TournamentSettingsCaptionData, context.Server),
            InternalLinkType.Tournament => TournamentCaptionDataFormatter.Format(internalLink.TournamentCaption,
                context.Server),
            _ => null
        };
    }
}
