/*
 * Calendar arithmetic on DateTime: Monday-based week boundaries, month and year boundaries,
 * inclusive counts of days, weeks, months and years between two values, and truncation or
 * extension of a time to the start or last millisecond of its minute, hour or day. The
 * previous-period methods reuse the current-period ones shifted back. The difference methods take
 * the later value as the extension target and throw ArgumentException when it precedes the
 * argument. ExtentsToDays yields 23:59:59.999, the one time IsEndOfDay accepts, which
 * GetDaysDifference counts as a whole day.
 */
using System;

namespace Com.Torsatra.ServiceManager.Utils
{
    public static class DateTimeExtensions
    {
        private const int TICKS_PER_MILLISECOND = 10000;

        public static bool IsEndOfDay(this DateTime dateTime)
        {
            // True only for exactly 23:59:59.999 with no sub-millisecond ticks, since adding one
            // millisecond must land on midnight.
            return dateTime.AddMilliseconds(1).TimeOfDay == TimeSpan.Zero;
        }

        /// <summary>
        /// Returns the matching week number
        /// </summary>
        /// <returns>Integer on a range of 1 - 52/53</returns>
        public static int GetWeekNumber(this DateTime dateTime)
        {
            // Week numbering follows the current culture's calendar, week rule and first day of
            // week, so the same date can get different numbers in different cultures.
            var myCI = System.Globalization.CultureInfo.CurrentCulture;
            var myCal = myCI.Calendar;

            var myCWR = myCI.DateTimeFormat.CalendarWeekRule;
            var myFirstDOW = myCI.DateTimeFormat.FirstDayOfWeek;
            return myCal.GetWeekOfYear(dateTime, myCWR, myFirstDOW);
        }

        public static DateTime GetYesterday(this DateTime dateTime)
        {
            return dateTime.AddDays(-1);
        }

        public static DateTime GetStartOfLast7Days(this DateTime dateTime)
        {
            // Minus six, not seven, so the window from the result to dateTime covers seven days
            // including the given day; the time of day is kept.
            return dateTime.AddDays(-6);
        }

        public static DateTime GetStartOfLast30Days(this DateTime dateTime)
        {
            return dateTime.AddDays(-29);
        }

        // return 0 if monday, 1 if tuesday, 2 if wed, 3 if thursday, 4 if friday, 5 if saturday, 6 if sunday.
        private static int GetDayOfWeekNumber(this DateTime dateTime)
        {
            // DayOfWeek counts Sunday as 0; this maps Monday to 0 and Sunday to 6, so a Wednesday
            // gives 2 and GetStartOfWeek steps back two days, keeping the time of day.
            return dateTime.DayOfWeek == DayOfWeek.Sunday ? 6 : (int)dateTime.DayOfWeek - 1;
        }

        /// <returns>The monday of the week of the given dateTime</returns>
        public static DateTime GetStartOfWeek(this DateTime dateTime)
        {
            var dayOfWeek = GetDayOfWeekNumber(dateTime);
            return dateTime.AddDays(-dayOfWeek);
        }

        /// <returns>The sunday of the week (in which the monday is of the given dateTime)</returns>
        public static DateTime GetEndOfWeek(this DateTime dateTime)
        {
            // Six days after Monday is Sunday; a Sunday input returns itself.
            return GetStartOfWeek(dateTime).AddDays(6);
        }

        public static DateTime GetStartOfPrevWeek(this DateTime dateTime)
        {
            return GetStartOfWeek(dateTime).AddDays(-7);
        }

        public static DateTime GetEndOfPrevWeek(this DateTime dateTime)
        {
            return GetEndOfWeek(dateTime).AddDays(-7);
        }

        public static DateTime GetStartOfMonth(this DateTime dateTime)
        {
            return new DateTime(dateTime.Year, dateTime.Month, 1);
        }

        ///<returns>The last day of the month of the given dateTime</returns>
        public static DateTime GetEndOfMonth(this DateTime dateTime)
        {
            var fisrtDayOfTheMonth = dateTime.GetStartOfMonth();

            // First day of the next month minus one day, at midnight; for February this gives the
            // 28th or 29th without a leap-year check.
            return fisrtDayOfTheMonth.AddMonths(1).AddDays(-1);
        }

        public static DateTime GetStartOfPrevMonth(this DateTime dateTime)
        {
            var prevMonth = dateTime.AddMonths(-1);
            return prevMonth.GetStartOfMonth();
        }

        public static DateTime GetEndOfPrevMonth(this DateTime dateTime)
        {
            var prevMonth = dateTime.AddMonths(-1);
            return prevMonth.GetEndOfMonth();
        }

        public static DateTime GetStartOfYear(this DateTime dateTime)
        {
            return new DateTime(dateTime.Year, 1, 1);
        }

        public static DateTime GetStartOfNextYear(this DateTime dateTime)
        {
            DateTime nextYear = dateTime.AddYears(1);
            return nextYear.GetStartOfYear();
        }

        public static DateTime GetEndOfYear(this DateTime dateTime)
        {
            return new DateTime(dateTime.Year, 12, 31);
        }

        public static DateTime GetStartOfPrevYear(this DateTime dateTime)
        {
            DateTime date = dateTime.GetStartOfYear();
            return date.AddYears(-1);
        }

        public static DateTime GetEndOfPrevYear(this DateTime dateTime)
        {
            DateTime date = dateTime.GetEndOfYear();
            return date.AddYears(-1);
        }

        #region Local methods

        private static void ThrowExceptionIfFromDateGreaterToDate(this DateTime toDateTime, DateTime fromDateTime)
        {
            if (fromDateTime > toDateTime)
            {
                throw new ArgumentException("from dateTime cant be greater than to dateTime");
            }
        }

        #endregion

        public static int GetDaysDifference(this DateTime toDateTime, DateTime fromDateTime)
        {
            ThrowExceptionIfFromDateGreaterToDate(toDateTime, fromDateTime);

            var timeSpan = toDateTime - fromDateTime;
            // TimeSpan.Days drops the partial day, so midnight on one day to 23:59:59.999 two days
            // later gives 2, and the end-of-day rule adds 1 to count all three days; 13 such days
            // give 1 in GetWeeksDifference.
            int days = timeSpan.Days;

            if (toDateTime.IsEndOfDay())
            {
                ++days;
            }

            return days;
        }

        public static int GetWeeksDifference(this DateTime toDateTime, DateTime fromDateTime)
        {
            ThrowExceptionIfFromDateGreaterToDate(toDateTime, fromDateTime);

            int days = toDateTime.GetDaysDifference(fromDateTime);

            return (days / 7);
        }

        public static int GetMonthsDifference(this DateTime toDateTime, DateTime fromDateTime)
        {
            ThrowExceptionIfFromDateGreaterToDate(toDateTime, fromDateTime);

            var years = toDateTime.Year - fromDateTime.Year;

            // Counts calendar months touched, ignoring days: the same month gives 1, and November
            // of one year to February of the next gives 12 + 2 - 11 + 1 = 4.
            return (12 * years) + toDateTime.Month - fromDateTime.Month + 1;
        }

        public static int GetYearsDifference(this DateTime toDateTime, DateTime fromDateTime)
        {
            ThrowExceptionIfFromDateGreaterToDate(toDateTime, fromDateTime);

            // Inclusive like the month count: two values in the same year give 1.
            return toDateTime.Year - fromDateTime.Year + 1;
        }

        public static DateTime ChangeDate(this DateTime dateTime, DateTime date)
        {
            // Takes the calendar day from date and the time down to milliseconds from dateTime;
            // sub-millisecond ticks are lost and Kind becomes Unspecified.
            return new DateTime(date.Year, date.Month, date.Day, dateTime.Hour, dateTime.Minute, dateTime.Second, dateTime.Millisecond);
        }

        #region Truncate

        /// <summary>
        /// Drops the sub-millisecond ticks (10000 ticks per ms) before the coarser truncation
        /// steps. The result keeps the Kind of the value.
        /// </summary>
        private static DateTime TruncateTicks(this DateTime dateTime)
        {

            var currentTicks = dateTime.Ticks;
            var rest = currentTicks % TICKS_PER_MILLISECOND;

            return new DateTime(currentTicks - rest, dateTime.Kind);
        }

        public static DateTime TruncateToSeconds(this DateTime dateTime)
        {
            // Millisecond is read from the original value, which TruncateTicks leaves unchanged,
            // so subtracting it lands on a whole second; each coarser step repeats this, so
            // 10:42:17.250 becomes 10:42:17 and then 10:42:00.
            return dateTime.TruncateTicks().AddMilliseconds(-dateTime.Millisecond);
        }

        public static DateTime TruncateToMinutes(this DateTime dateTime)
        {
            return dateTime.TruncateToSeconds().AddSeconds(-dateTime.Second);
        }

        public static DateTime TruncateToHours(this DateTime dateTime)
        {
            return dateTime.TruncateToMinutes().AddMinutes(-dateTime.Minute);
        }

        public static DateTime TruncateToDays(this DateTime dateTime)
        {
            return dateTime.TruncateToHours().AddHours(-dateTime.Hour);
        }

        #endregion
        #region Extends

        public static DateTime ExtendsToMinutes(this DateTime dateTime)
        {
            // Start of the minute, plus one minute, minus one millisecond: 10:42:17.250 becomes
            // 10:42:59.999.
            return dateTime.TruncateToMinutes()
                            .AddMinutes(1)
                            .AddMilliseconds(-1);
        }

        public static DateTime ExtendsToHours(this DateTime dateTime)
        {
            return dateTime.TruncateToHours()
                            .AddHours(1)
                            .AddMilliseconds(-1);
        }

        public static DateTime ExtentsToDays(this DateTime dateTime)
        {
            // Yields 23:59:59.999 of the same day.
            return dateTime.TruncateToDays()
                            .AddDays(1)
                            .AddMilliseconds(-1);
        }

        public static DateTime ExtendsToSecondsAndMilliseconds(this DateTime dateTime)
        {
            dateTime = TruncateToMinutes(dateTime);
            TimeSpan time = dateTime.TimeOfDay;
            // Rebuilds from Date plus hours, minutes, 59 s and 999 ms, giving the same value as
            // ExtendsToMinutes.
            return dateTime.Date +
                   new TimeSpan(0, time.Hours, time.Minutes, 59, 999);
        }

        #endregion
    }
}
