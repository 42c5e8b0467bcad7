/*
 * Builds the display text for date ranges of three kinds: custom ranges with explicit ends,
 * rolling ranges named by a relative period, and calendar ranges given as a count of days, weeks,
 * months or years. The text carries inline markup tags such as <color=...> and <size=-1>, which
 * the displaying control interprets. Rolling and calendar labels can be followed by a gray,
 * smaller-font date description. FormatRange is the shared core: it formats both ends with a
 * per-unit formatter and then adds the year or years. Invalid range data raises TorsatraException.
 */
using System;
using System.Globalization;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    public static class DateTimeFormatter
    {
        /// <summary>
        /// Gives "Until X" when only To is set, "From X" when only From is set, and "X – Y" when
        /// both are set. Both ends go through FormatDateTime with isReadonly false, so any time
        /// part is shown in the smaller font.
        /// </summary>
        public static string FormatCustomPeriod(BLDateTimeRange range, bool isMonthYear, string timeMask)
        {
            StringBuilder builder = new StringBuilder();

            DateTime? fromDate = range.From;
            DateTime? toDate = range.To;

            // A fully open range yields null rather than an empty string.
            if (!fromDate.HasValue && !toDate.HasValue)
            {
                return null;
            }

            if (!fromDate.HasValue)
            {
                builder.Append("Until ");
                FormatDateTime(toDate.Value, isMonthYear, timeMask, builder, false);
                return builder.ToString();
            }

            if (!toDate.HasValue)
            {
                builder.Append("From ");
                FormatDateTime(fromDate.Value, isMonthYear, timeMask, builder, false);
                return builder.ToString();
            }

            FormatDateTime(fromDate.Value, isMonthYear, timeMask, builder, false);
            builder.Append(' ');
            builder.Append('–');
            builder.Append(' ');
            FormatDateTime(toDate.Value, isMonthYear, timeMask, builder, false);
            return builder.ToString();
        }

        /// <summary>
        /// Requires RollingPeriod and From to be set and throws TorsatraException otherwise. To may
        /// be null, in which case the description reads "From dd MMM yyyy".
        /// </summary>
        public static string FormatRollingPeriod(BLDateTimeRange range, bool isMonthYear)
        {
            StringBuilder builder = new StringBuilder();

            RollingPeriodType? rollingPeriod = range.RollingPeriod;

            if (!rollingPeriod.HasValue)
            {
                throw new TorsatraException("Rolling period type cant be null for rolling period type");
            }

            DateTime? fromDate = range.From;
            DateTime? toDate = range.To;

            if (!fromDate.HasValue)
            {
                throw new TorsatraException("From can't be null for rolling period type");
            }

            // The rolling-period label is always wrapped in a black color tag.
            string formattedRollingPeriod = $"<color=#000000>{FormatRollingPeriodType(rollingPeriod.Value)}</color>";
            builder.Append(formattedRollingPeriod);

            // In month-year mode only the label is produced, with no date description.
            if (!isMonthYear)
            {
                FormatDateTimeRangeDescription(fromDate.Value, toDate, builder);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Requires the period type, the period count and both ends, and throws TorsatraException
        /// if any is missing.
        /// </summary>
        public static string FormatCalendarPeriod(BLDateTimeRange range, bool isMonthYear)
        {
            StringBuilder builder = new StringBuilder();

            CalendarPeriodType? calendarPeriodType = range.CalendarPeriod;
            if (!calendarPeriodType.HasValue)
            {
                throw new TorsatraException("Calendar period type cant be null for calendar period type");
            }

            int? periodsCount = range.CalendarPeriodCount;
            if (!periodsCount.HasValue)
            {
                throw new TorsatraException("Calendar period count cant be null for calendar period type");
            }

            DateTime? fromDate = range.From;
            DateTime? toDate = range.To;

            if (!fromDate.HasValue || !toDate.HasValue)
            {
                throw new TorsatraException("From or To cant be null for calendar period type");
            }

            FormatCalendarPeriod(calendarPeriodType.Value, periodsCount.Value, fromDate.Value, toDate.Value, builder);

            // The Days type already prints its dates, so the gray description would repeat them.
            if (!isMonthYear && range.CalendarPeriod != CalendarPeriodType.Days)
            {
                FormatDateTimeRangeDescription(fromDate.Value, toDate.Value, builder);
            }

            return builder.ToString();
        }

        /// <summary>
        /// In month-year mode only "MMMM yyyy" is written and the time mask is ignored. Otherwise
        /// it writes "dd.MM.yyyy", then, when timeMask is non-empty, a space and the time. The time
        /// is plain when isReadonly is true and wrapped in &lt;size=-1&gt; when it is false.
        /// </summary>
        public static void FormatDateTime(DateTime dateTime, bool isMonthYear, string timeMask, StringBuilder builder,
            bool isReadonly = false)
        {
            if (isMonthYear)
            {
                builder.Append(FormatYearMonth(dateTime));
                return;
            }

            FormatDate(dateTime, builder);
            
            if (string.IsNullOrEmpty(timeMask))
            {
                return;
            }

            builder.Append(' ');
            if (isReadonly)
            {
                builder.Append(dateTime.ToString(timeMask));
                return;
            }
            
            FormatTime(dateTime, timeMask, builder);
        }

        /// <summary>
        /// Wraps the value in a smaller-size tag; the value is inserted through string
        /// interpolation.
        /// </summary>
        private static string FormatWithSmallerFontSize<T>(T value)
        {
            return $"<size=-1>{value}</size>";
        }
        
        private static void FormatDate(DateTime dateTime, StringBuilder builder)
        {
            builder.Append(dateTime.ToString("dd.MM.yyyy"));
        }

        private static void FormatTime(DateTime dateTime, string timeMask, StringBuilder builder)
        {
            builder.Append(FormatWithSmallerFontSize(dateTime.ToString(timeMask)));
        }

        private static string FormatWithGrayBackColor<T>(T value)
        {
            return $"<color=gray>{value}</color>";
        }

        /// <summary>
        /// Writes a leading space, then the range text from FormatDates wrapped as
        /// "&lt;color=gray&gt;&lt;size=-1&gt;…&lt;/size&gt;&lt;/color&gt;".
        /// </summary>
        private static void FormatDateTimeRangeDescription(DateTime from, DateTime? to, StringBuilder builder)
        {
            builder.Append(' ');
            string datePart = FormatDates(from, to);
            datePart = FormatDateDescription(datePart);
            
            builder.Append(datePart);
        }

        private static string FormatDateDescription<T>(T value)
        {
            return FormatWithGrayBackColor(FormatWithSmallerFontSize(value));
        }
        
        private static string FormatYearMonth(DateTime date)
        {
            return date.ToString("MMMM yyyy");
        }

        /// <summary>
        /// If the date falls in the same week as the first day of the next year (the week ranges
        /// come from DateUtils.GetWeekRange), the date is replaced through ChangeDate with that
        /// next-year start. A week that reaches into the new year is therefore labeled with the
        /// next year's week number and year.
        /// </summary>
        private static DateTime CheckAndChangeToStartDateOfNextYear(DateTime dateTime)
        {
            DateTime nextYearStart = dateTime.GetStartOfNextYear();
            (DateTime, DateTime) weekRange = DateUtils.GetWeekRange(dateTime);
            (DateTime, DateTime) nextYearStartWeekRange = DateUtils.GetWeekRange(nextYearStart);

            // Tuple equality compares both the start and the end of the two week ranges.
            if (!weekRange.Equals(nextYearStartWeekRange))
            {
                return dateTime;
            }
            
            return dateTime.ChangeDate(nextYearStart);
        }

        /// <summary>
        /// Both ends are adjusted across the year boundary first, so each end gets a label such as
        /// "1st week" from the week number's ordinal.
        /// </summary>
        private static void FormatWeeks(DateTime fromDate, DateTime toDate, int periodsCount, StringBuilder builder)
        {
            fromDate = CheckAndChangeToStartDateOfNextYear(fromDate);
            toDate = CheckAndChangeToStartDateOfNextYear(toDate);

            FormatRange(fromDate, toDate, periodsCount,
                date => $"{date.GetWeekNumber().ToOrdinal()} week", builder);
        }

        /// <summary>
        /// The per-unit formatter returns an empty string, so FormatRange prints only years: the
        /// from-year for a single period, and "fromYear – toYear" for several.
        /// </summary>
        private static void FormatYears(DateTime fromDate, DateTime toDate, int periodsCount, StringBuilder builder)
        {
            FormatRange(fromDate, toDate, periodsCount, date => string.Empty, builder);
        }

        /// <summary>
        /// Each end is labeled with its full month name, taken from the current culture.
        /// </summary>
        private static void FormatMonths(DateTime fromDate, DateTime toDate, int periodsCount, StringBuilder builder)
        {
            FormatRange(fromDate, toDate, periodsCount,
                date => date.ToString("MMMM"), builder);
        }

        /// <summary>
        /// When To is set and its day difference from From is 1, a single "dd MMM yyyy" date is
        /// written. Any other difference goes through FormatRange with that difference as the
        /// count. Without To, the result is "From dd MMM yyyy".
        /// </summary>
        public static string FormatDates(DateTime fromDate, DateTime? toDate)
        {
            StringBuilder builder = new StringBuilder();

            if (toDate.HasValue)
            {
                int periodsCount = toDate.Value.GetDaysDifference(fromDate);

                if (periodsCount == 1)
                {
                    builder.Append(fromDate.Date.ToString("dd MMM yyyy"));
                }
                else
                {
                    FormatDates(fromDate, toDate.Value, periodsCount, builder);
                }
            }
            else
            {
                builder.Append("From ");
                builder.Append(fromDate.Date.ToString("dd MMM yyyy"));
            }

            return builder.ToString();
        }


        private static void FormatDates(DateTime fromDate, DateTime toDate, int periodsCount,
            StringBuilder builder)
        {
            FormatRange(fromDate, toDate, periodsCount,
                date => date.ToString("dd MMM"), builder);
        }

        /// <summary>
        /// Writes the from label and a space, skipping this when the label is empty. For a count
        /// above 1 it then writes the from-year only if the years differ, followed by "– ", the to
        /// label and a space when that label is not empty, and the to-year. For example, months
        /// from December to February of the next year with count 3 give "December &lt;year&gt; –
        /// February &lt;next year&gt;". March to May of one year gives "March – May &lt;year&gt;".
        /// </summary>
        private static void FormatRange(DateTime fromDate, DateTime toDate, int periodsCount,
            Func<DateTime, string> formatOne, StringBuilder builder)
        {
            string fromDateFormatted = formatOne.Invoke(fromDate);
            string toDateFormatted = formatOne.Invoke(toDate);
            if (!string.IsNullOrEmpty(fromDateFormatted))
            {
                builder.Append(fromDateFormatted);
                builder.Append(' ');
            }

            // With a count of 1 or less, toDate is ignored entirely and only the from label and
            // its year are written.
            if (periodsCount > 1)
            {
                if (fromDate.Year != toDate.Year)
                {
                    FormatYear(fromDate, builder);
                    builder.Append(' ');
                }

                builder.Append('–');
                builder.Append(' ');

                if (!string.IsNullOrEmpty(toDateFormatted))
                {
                    builder.Append(toDateFormatted);
                    builder.Append(' ');
                }

                FormatYear(toDate, builder);
            }
            else
            {
                FormatYear(fromDate, builder);
            }
        }

        private static void FormatYear(DateTime date, StringBuilder builder)
        {
            builder.Append(date.ToString("yyyy"));
        }

        /// <summary>
        /// Maps each rolling period to its English label. An unlisted value throws
        /// ArgumentException, not TorsatraException.
        /// </summary>
        private static string FormatRollingPeriodType(RollingPeriodType rollingPeriod)
        {
            switch (rollingPeriod)
            {
                case RollingPeriodType.Today:
                    return "Today";
                case RollingPeriodType.Yesterday:
                    return "Yesterday";
                case RollingPeriodType.SinceYesterday:
                    return "Since yesterday";
                case RollingPeriodType.Last7Days:
                    return "Last 7 days";
                case RollingPeriodType.Last30Days:
                    return "Last 30 days";
                case RollingPeriodType.ThisWeek:
                    return "This week";
                case RollingPeriodType.PrevWeek:
                    return "Prev week";
                case RollingPeriodType.ThisMonth:
                    return "This month";
                case RollingPeriodType.PrevMonth:
                    return "Prev month";
                case RollingPeriodType.CurrentAndPreviousMonth:
                    return "This and prev month";
                case RollingPeriodType.ThisYear:
                    return "This year";
                case RollingPeriodType.PrevYear:
                    return "Prev year";
                default:
                    throw new ArgumentException($"Unsupported rolling period type: {rollingPeriod}");
            }
        }

        /// <summary>
        /// Dispatches on the period type to the unit-specific formatter; an unlisted type throws
        /// TorsatraException.
        /// </summary>
        public static void FormatCalendarPeriod(CalendarPeriodType calendarPeriodType, int periodsCount,
            DateTime fromDate,
            DateTime toDate, StringBuilder builder)
        {
            switch (calendarPeriodType)
            {
                case CalendarPeriodType.Days:
                    FormatDates(fromDate, toDate, periodsCount, builder);
                    break;
                case CalendarPeriodType.Weeks:
                    FormatWeeks(fromDate, toDate, periodsCount, builder);
                    break;
                case CalendarPeriodType.Months:
                    FormatMonths(fromDate, toDate, periodsCount, builder);
                    break;
                case CalendarPeriodType.Years:
                    FormatYears(fromDate, toDate, periodsCount, builder);
                    break;
                default:
                    throw new TorsatraException($"Unsupported calendar period type: {calendarPeriodType}");
            }
        }
    }
}
