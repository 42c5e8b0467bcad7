/*
 * Converts between a TimeSpan and a count of one period unit, and supplies unit-to-label maps for
 * picking units. GetPeriod builds a TimeSpan from a count and a single unit, treating a week as 7
 * days and a month as 30. ParsePeriod works the other way, choosing the first unit that divides
 * the span evenly, checked from months down to seconds. A span therefore keeps its length but can
 * change unit, e.g. GetPeriod(14, Day) parses back as 2 weeks. The dictionary properties filter
 * the fixed six-entry table with combined PeriodType values.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Periods
{
    internal static class PeriodTypesConverter
    {
        #region private fields

        /// <summary>
        /// CreatePeriodsDictionary tests these keys bitwise, so one combined PeriodType value can
        /// select several entries.
        /// </summary>
        private static readonly IDictionary<PeriodType, string> periodTypes =
            new Dictionary<PeriodType, string>
            {
                { PeriodType.Second, "Seconds" },
                { PeriodType.Minute, "Minutes" },
                { PeriodType.Hour, "Hours" },
                { PeriodType.Day, "Days" },
                { PeriodType.Week, "Weeks" },
                { PeriodType.Month, "Months" }
            };

        #endregion

        #region methods

        /// <summary>
        /// Keeps each table entry whose bit is set in periodType, building a new dictionary on
        /// every call, so each property read returns a fresh dictionary.
        /// </summary>
        private static IDictionary<PeriodType, string> CreatePeriodsDictionary(PeriodType periodType)
        {
            IDictionary<PeriodType, string> neededPeriodTypes = new Dictionary<PeriodType, string>();

            foreach (var supportedPeriodType in periodTypes)
            {
                if ((periodType & supportedPeriodType.Key) != 0)
                {
                    neededPeriodTypes.Add(supportedPeriodType.Key, supportedPeriodType.Value);
                }
            }

            return neededPeriodTypes;
        }

        public static TimeSpan GetPeriod(int periodsCount, PeriodType periodType)
        {
            // Only single units match a case; a combined value falls to default and throws.
            switch (periodType)
            {
                case PeriodType.Second:
                    // The three-argument TimeSpan constructor takes hours, minutes and seconds, so
                    // the count goes in the seconds slot.
                    return new TimeSpan(0, 0, periodsCount);
                case PeriodType.Minute:
                    return new TimeSpan(0, periodsCount, 0);
                case PeriodType.Hour:
                    return new TimeSpan(periodsCount, 0, 0);
                case PeriodType.Day:
                    // The four-argument constructor starts with days.
                    return new TimeSpan(periodsCount, 0, 0, 0);
                case PeriodType.Week:
                    return new TimeSpan(7 * periodsCount, 0, 0, 0);
                case PeriodType.Month:
                    // A month is fixed at 30 days, e.g. 2 months gives 60 days.
                    return new TimeSpan(30 * periodsCount, 0, 0, 0);
                default:
                    throw new TorsatraException("Unsupported period type: " + periodType);
            }
        }

        public static Tuple<int, PeriodType> ParsePeriod(TimeSpan period)
        {
            PeriodType periodType;

            double periodsCount;

            var totalDays = period.TotalDays;
            var totalHours = period.TotalHours;
            var totalMinutes = period.TotalMinutes;
            var totalSeconds = period.TotalSeconds;

            // Whole days are tested first, then multiples of 30 before multiples of 7, so 30 days
            // gives 1 month, 14 days gives 2 weeks and 210 days gives 7 months rather than 30
            // weeks. A zero span lands here as 0 months.
            if (totalDays - Math.Truncate(totalDays) == 0)
            {
                if (totalDays % 30 == 0)
                {
                    periodType = PeriodType.Month;
                    periodsCount = totalDays / 30;
                }
                else if (totalDays % 7 == 0)
                {
                    periodType = PeriodType.Week;
                    periodsCount = totalDays / 7;
                }
                else
                {
                    periodType = PeriodType.Day;
                    periodsCount = totalDays;
                }
            }
            else if (totalHours - Math.Truncate(totalHours) == 0)
            {
                // Reached only for spans that are not whole days, e.g. 36 hours stays 36 hours.
                periodType = PeriodType.Hour;
                periodsCount = totalHours;
            }
            else if (totalMinutes - Math.Truncate(totalMinutes) == 0)
            {
                periodType = PeriodType.Minute;
                periodsCount = totalMinutes;
            }
            else if (totalSeconds - Math.Truncate(totalSeconds) == 0)
            {
                periodType = PeriodType.Second;
                periodsCount = totalSeconds;
            }
            else
            {
                // A span with a fractional second, e.g. 1.5 seconds, fits no unit and throws.
                throw new TorsatraException($"Cant define period for: {period.TotalMilliseconds:n0} milliseconds");
            }

            return new Tuple<int, PeriodType>((int)periodsCount, periodType);
        }

        #endregion

        #region properties

        /// <summary>
        /// Returns the shared table itself, not a filtered copy.
        /// </summary>
        public static IDictionary<PeriodType, string> Dictionary => periodTypes;

        public static IDictionary<PeriodType, string> MinuteHourDayWeekMonthDictionary
            => CreatePeriodsDictionary(PeriodType.MinuteHourDayWeekMonth);

        public static IDictionary<PeriodType, string> MinuteHourDayWeekDictionary
            => CreatePeriodsDictionary(PeriodType.MinuteHourDayWeek);

        public static IDictionary<PeriodType, string> SecondMinuteDictionary
            => CreatePeriodsDictionary(PeriodType.SecondMinute);

        public static IDictionary<PeriodType, string> MinuteHourDictionary
            => CreatePeriodsDictionary(PeriodType.MinuteHour);

        public static IDictionary<PeriodType, string> MinuteHourDayDictionary
            => CreatePeriodsDictionary(PeriodType.MinuteHourDay);

        #endregion
    }
}
