/*
 * Registers per-column formatting for ContestSettingsReport. PrizePool gets its own property
 * descriptor, InstantPrizePool a description, Status custom text and colour, and ContestTypeString
 * a description and icon for opt-in contests. Every formatter is static and reads only the report
 * row passed in as context, so it depends on values fixed by that row's constructor.
 */
using System;
using System.Drawing;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Configurator for ContestSettingsReport
    /// </summary>
    internal class ContestSettingsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<ContestSettingsReport>
    {
        public override void Configure()
        {
            WithProperty(contestSettingsReport => contestSettingsReport.PrizePool, new ContestPrizePoolPropertyDescriptor());
            // The description takes its player count from InstantPrizesPlayersCount, which the
            // report fills only when an instant prize pool exists.
            WithProperty(contestSettingsReport => contestSettingsReport.InstantPrizePool)
                .HasValueDescriptionFormatter(FormatInstantPrizesDescription);
            WithProperty(contestSettingsReport => contestSettingsReport.Status)
                .HasValueFormatter<string>( FormatStatus)
                .HasColorFormatter( FormatStatusColor);
            WithProperty(contestSettingsReport => contestSettingsReport.ContestTypeString)
                .HasValueDescriptionFormatter( FormatContestTypeDescription)
                .HasIconFormatter( FormatContestTypeIcon);
        }

        private static string FormatInstantPrizesDescription(ContestSettingsReport context)
        {
            return $"Paid to {context.InstantPrizesPlayersCount} players";
        }

        /// <summary>
        /// Returns the raw status when the setting is disabled, the schedule has no time zone, or
        /// there is no start date. After the start it appends "till" and the finish in dd MMM
        /// HH:mm, unless there is no finish date. Before the start it appends "scheduled for" with
        /// a format chosen by the schedule period.
        /// </summary>
        private static string FormatStatus(string status, ContestSettingsReport context)
        {
            if (context.StatusType == ContestSettingStatus.Disabled)
            {
                return status;
            }

            var schedule = context.Schedule;
            if (schedule.DateTimeZone == null)
            {
                return status;
            }

            if (!schedule.StartDate.HasValue)
            {
                return status;
            }

            // Relies on the report's IsStartDateInPast, which was computed in the schedule zone
            // when the row was built, not at formatting time.
            if (context.IsStartDateInPast)
            {
                if (!schedule.FinishDate.HasValue)
                {
                    return status;
                }

                // Only the finish date goes through GetLocalDateTime; the start date below is
                // formatted as stored.
                var finishDateTime = GetLocalDateTime(schedule.FinishDate.Value);

                return $"{status} till {finishDateTime:dd MMM HH:mm}";
            }

            var startDateTime = schedule.StartDate.Value;
            var dateFormat = GetStartDateFormat(schedule.Type);

            return $"{status}, scheduled for {startDateTime.ToString(dateFormat)}";
        }

        /// <summary>
        /// Gray only for disabled settings; null leaves the default colour.
        /// </summary>
        private static Color? FormatStatusColor(string status, ContestSettingsReport context)
        {
            return context.StatusType == ContestSettingStatus.Disabled
                ? UserColors.GrayColor
                : (Color?) null;
        }

        /// <summary>
        /// Weekly adds the day name, Hourly adds the time, and every other period shows only day
        /// and month.
        /// </summary>
        private static string GetStartDateFormat(ContestSchedulePeriod contestSchedulePeriod)
        {
            switch (contestSchedulePeriod)
            {
                case ContestSchedulePeriod.Weekly:
                    return "ddd, dd MMM";
                case ContestSchedulePeriod.Hourly:
                    return "dd MMM HH:mm";
                default:
                    return "dd MMM";
            }
        }

        private static string FormatContestTypeDescription(ContestSettingsReport context)
        {
            // The description has a line break between the title and the explanation; for contests
            // without registration it returns null.
            return context.RegistrationRequired ? "Opt-in contest\r\nPlayer can participate only after self-registration" : null;
        }

        private static Image FormatContestTypeIcon(ContestSettingsReport context)
        {
            // Opt-in contests get the ContestOpt icon; all others get no icon.
            return context.RegistrationRequired ? Properties.Resources.ContestOpt : null;
        }
    }
}
