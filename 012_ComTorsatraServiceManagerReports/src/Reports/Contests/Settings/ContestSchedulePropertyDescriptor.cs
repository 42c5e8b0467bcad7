/*
 * Formats a contest schedule as one line of text for a report cell. It shows either "Only once on"
 * with the start date, or a period phrase. The period phrase is followed by the activity hours
 * when they are not the whole day. Every form ends with the schedule time zone's abbreviation as
 * in effect now. The contest type, read from the report context, decides whether a lottery running
 * over several periods reads as "Every N units". Otherwise the period name comes from a server
 * dictionary.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.Utils;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal class ContestSchedulePropertyDescriptor : ReportPropertyDescriptor<ContestSchedule>
    {
        public ContestSchedulePropertyDescriptor()
        {
            HasValueFormatter<string>(Format);
        }

        private static string Format(ContestSchedule schedule, BLReportBase context)
        {
            // The Tzdb indexer throws for an unknown zone id, unlike the schedule's own
            // DateTimeZone property, which returns null.
            DateTimeZone scheduleDateTimeZone = DateTimeZoneProviders.Tzdb[schedule.TimeZoneId];
            // The current instant, not the start date, picks the abbreviation printed by %x, so
            // the shown offset follows daylight saving at the time the report is drawn.
            Instant currentInstant = SystemClock.Instance.GetCurrentInstant();
            ZonedDateTime currentDateTimeInSchedule = currentInstant.InZone(scheduleDateTimeZone);

            ContestSchedulePeriod schedulePeriod = schedule.Type;

            if (schedulePeriod == ContestSchedulePeriod.OnlyOnce)
            {
                // A null StartDate prints as empty text here.
                return $"Only once on {schedule.StartDate:dd MMM HH:mm} {currentDateTimeInSchedule:%x}";
            }

            int? periodsCount = schedule.PeriodsCount;

            string text;
            // A null period count fails the > 1 test. Example: a lottery, weekly, count 3 gives
            // "Every 3 weeks".
            if (GetContestType(context) == ContestType.Lottery && periodsCount > 1)
            {
                text = $"Every {periodsCount} {GetText(schedulePeriod)}";
            }
            else
            {
                var schedulePeriodConverter = new ContestSchedulePeriodEnumConverter(context.Constants.LeaderboardSchedulePeriodIds);
                BLBaseGUID periodId = schedulePeriodConverter.CreateId(schedulePeriod);
                // The dictionary indexer throws if the server has no name for this period id.
                text = context.ServerDictionaries.GetDictionary("DYID_CONTEST_SETTINGS_PERIOD")[periodId];
            }

            // && binds tighter than ||, so a start time other than midnight or an end time other
            // than 23:59 shows the range.
            if (schedule.ActivityPeriodFrom.HasValue &&
                schedule.ActivityPeriodFrom != TimeSpan.Zero ||
                schedule.ActivityPeriodTo.HasValue &&
                DateUtils.GetHoursAndMinutesTimeSpan(schedule.ActivityPeriodTo.Value) !=
                new TimeSpan(23, 59, 0))
            {
                // Example: 10:00 to 22:00 gives the period text followed by "(10:00-22:00 CET)"; a
                // null bound prints as empty.
                return $"{text} ({schedule.ActivityPeriodFrom:hh\\:mm}-{schedule.ActivityPeriodTo:hh\\:mm} {currentDateTimeInSchedule:%x})";
            }
            else
            {
                return $"{text} ({currentDateTimeInSchedule:%x})";
            }
        }

        /// <summary>
        /// Only the two contest report types carry a contest type; any other context throws.
        /// </summary>
        private static ContestType GetContestType(BLReportBase context)
        {
            switch (context)
            {
                case ContestSettingsReport contestSettingsReport:
                    return contestSettingsReport.ContestType;
                case ContestReport contestReport:
                    return contestReport.ContestType;
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(context), $"Unsupported type: {context.GetType()}");
            }
        }

        /// <summary>
        /// Plural unit word for the "Every N" text. Format returns earlier for OnlyOnce, so that
        /// case is never reached from there.
        /// </summary>
        private static string GetText(ContestSchedulePeriod schedulePeriod)
        {
            switch (schedulePeriod)
            {
                case ContestSchedulePeriod.Hourly:
                    return "hours";
                case ContestSchedulePeriod.Daily:
                    return "days";
                case ContestSchedulePeriod.Weekly:
                    return "weeks";
                case ContestSchedulePeriod.Monthly:
                    return "months";
                case ContestSchedulePeriod.Yearly:
                    return "years";
                case ContestSchedulePeriod.OnlyOnce:
                    throw new TorsatraException($"Unavailable schedule period: {schedulePeriod}");
                default:
                    throw new TorsatraException($"Unknown schedule period: {schedulePeriod}");
            }
        }
    }
}
