/*
 * Builds read-only tables of weekday and month names from the current culture, once, in the static
 * constructor. It runs before first use of the class, so the names reflect the culture at that
 * moment and never change afterwards. Weekdays are numbered 1 to 7 starting with Monday, which
 * differs from DayOfWeek, where Sunday is 0. Months are numbered 1 to 12.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Com.Torsatra.ServiceManager.BizLogic.WeekDay;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
    internal static class DateTimeConstants
    {
        /// <summary>
        /// One minute before midnight with zero seconds; the next field adds the last 59 seconds of
        /// the day.
        /// </summary>
        public static readonly TimeSpan END_OF_DAY = new TimeSpan(23, 59, 00);

        public static readonly TimeSpan END_OF_DAY_WITH_SECONDS = new TimeSpan(23, 59, 59);

        static DateTimeConstants()
        {
            DayOfWeeks = new List<DayOfWeek>
            {
                DayOfWeek.Monday,
                DayOfWeek.Tuesday,
                DayOfWeek.Wednesday,
                DayOfWeek.Thursday,
                DayOfWeek.Friday,
                DayOfWeek.Saturday,
                DayOfWeek.Sunday
            };

            DateTimeFormatInfo dateTimeFormat = CultureInfo.CurrentCulture.DateTimeFormat;

            WeekDays = new Dictionary<int, string>();
            ShortWeekDays = new Dictionary<int, string>();
            var weekDayNames = new List<WeekDayName>();

            int i = 1;
            foreach (DayOfWeek dayOfWeek in DayOfWeeks)
            {
                string weekDayName = dateTimeFormat.GetDayName(dayOfWeek);
                string abbreviatedWeekDayName = dateTimeFormat.GetAbbreviatedDayName(dayOfWeek);

                // Keys follow the Monday-first order of DayOfWeeks, so 1 is Monday and 7 is
                // Sunday.
                WeekDays.Add(i, weekDayName);
                // Uses the shortest day names, while WeekDayNames carries the abbreviated ones;
                // the two can differ.
                ShortWeekDays.Add(i, dateTimeFormat.GetShortestDayName(dayOfWeek));
                weekDayNames.Add(new WeekDayName(dayOfWeek, weekDayName, abbreviatedWeekDayName));
                i++;
            }
            WeekDayNames = weekDayNames;

            // MonthNames holds 13 entries, the last being empty in 12-month calendars, so count is
            // 12 and the keys run from 1 to 12.
            int count = dateTimeFormat.MonthNames.Length - 1;
            Months = new Dictionary<int, string>(count);
            ShortMonths = new Dictionary<int, string>(count);

            for (var i1 = 0; i1 < count; i1++)
            {
                Months[i1 + 1] = dateTimeFormat.MonthNames[i1];
                ShortMonths[i1 + 1] = dateTimeFormat.AbbreviatedMonthNames[i1];
            }
        }

        public static IReadOnlyList<DayOfWeek> DayOfWeeks { get; }
        public static IDictionary<int, string> WeekDays { get; }
        public static IDictionary<int, string> ShortWeekDays { get; }
        public static IReadOnlyList<WeekDayName> WeekDayNames { get; }
        public static IDictionary<int, string> Months { get; }
        public static IDictionary<int, string> ShortMonths { get; }
    }
}
