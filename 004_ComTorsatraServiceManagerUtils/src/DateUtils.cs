using System;

namespace Com.Torsatra.ServiceManager.Utils
{
	public static class DateUtils
	{
		private const int TICKS_PER_MILLESECOND = 10000;

        // ReSharper disable once InconsistentNaming
        public static DateTime? ExtendsToEndDate(DateTime? date)
		{
		    return date == null ? null : (DateTime?)ExtendsToEndDate(date.Value);
		}

		/// <summary>
		///  todate '20-04-2010' should be extended to '20-04-2010 23:59.999' else it wont reflect the entire day
		/// </summary>
		// ReSharper disable once InconsistentNaming
		public static DateTime ExtendsToEndDate(DateTime date)
		{
            // Only a value at exact midnight is extended; a value with any time is kept as the end
            // bound.
            if(date.TimeOfDay.Ticks == 0)
            {
                return date.AddDays(1).AddMilliseconds(-1);
            }

            return date;
		}

		#region Truncate

		public static DateTime TruncateToSeconds(DateTime dt)
		{
			return TruncateTicks(dt).AddMilliseconds(-dt.Millisecond);
		}

		public static DateTime TruncateToMinutes(DateTime dt)
		{
			return TruncateToSeconds(dt).AddSeconds(-dt.Second);
		}

		public static DateTime TruncateToHours(DateTime dt)
		{
			return TruncateToMinutes(dt).AddMinutes(-dt.Minute);
		}

		public static DateTime TruncateToDays(DateTime dt)
		{
			return TruncateToHours(dt).AddHours(-dt.Hour);
		}

		public static DateTime TruncateTicks(DateTime dt)
		{
			var Ticks = dt.Ticks;
			var rest = Ticks % TICKS_PER_MILLESECOND;
			return new DateTime(Ticks - rest, dt.Kind);
		}

		#endregion

		/// <summary>
		/// Null, DateTime.MinValue, and DateTime.MaxValue are all equals - DateTime props in class type are initialized with DateTime.MinValue
		/// The problem is that when we return DateTime.MaxValue I need to check if it is actually Null or if it was just not set (return DateTime.MinValue until it is set).
		/// </summary>
		public static bool IsNullOrMinMax(DateTime? dateTime)
		{
			return dateTime == null || dateTime == DateTime.MinValue || dateTime == DateTime.MaxValue;
		}

		/// <summary>
		///  this method is for backward compatibility, needed for the search in specific order - keep code simple
		/// </summary>
		public static TimeSpan ExtendsTimeSpan(TimeSpan timeSpan)
		{
			// Adds 59.999 s so an HH:mm bound covers its whole minute.
			return timeSpan.Add(new TimeSpan(0, 0, 0, 59, 999));
		}

		// ReSharper disable once InconsistentNaming
		public static TimeSpan GetHoursAndMinutesTimeSpan(this TimeSpan timeSpan)
		{
			// Seconds and days are dropped: 1.02:30:45 gives 02:30.
			return new TimeSpan(timeSpan.Hours, timeSpan.Minutes, 0);
		}

	    public static (DateTime, DateTime) GetLast7DaysRange(DateTime date)
	    {
	        return (date.GetStartOfLast7Days(), date);
	    }

	    public static (DateTime, DateTime) GetLast30DaysRange(DateTime date)
	    {
	        return (date.GetStartOfLast30Days(), date);
	    }

	    public static (DateTime, DateTime) GetWeekRange(DateTime date)
	    {
	        return (date.GetStartOfWeek(), date.GetEndOfWeek());
	    }

	    /// <summary>
	    /// Whole weeks from the Monday of fromDate to the Sunday of toDate. The end keeps toDate's
	    /// time and has no end-of-day time.
	    /// </summary>
	    public static (DateTime, DateTime) GetWeeksRange(DateTime fromDate, DateTime toDate)
	    {
	        return (fromDate.GetStartOfWeek(), toDate.GetEndOfWeek());
	    }

	    public static (DateTime, DateTime) GetPrevWeekRange(DateTime date)
	    {
	        return (date.GetStartOfPrevWeek(), date.GetEndOfPrevWeek());
	    }

	    public static (DateTime, DateTime) GetMonthRange(DateTime date)
	    {
	        return (date.GetStartOfMonth(), date.GetEndOfMonth());
	    }

	    public static (DateTime, DateTime) GetMonthsRange(DateTime fromDate, DateTime toDate)
	    {
	        return (fromDate.GetStartOfMonth(), toDate.GetEndOfMonth());
	    }

	    public static (DateTime, DateTime) GetPrevMonthRange(DateTime date)
	    {
	        return (date.GetStartOfPrevMonth(), date.GetEndOfPrevMonth());
	    }

	    public static (DateTime, DateTime) GetYearRange(DateTime date)
	    {
            return (date.GetStartOfYear(), date.GetEndOfYear());
	    }

	    public static (DateTime, DateTime) GetPrevYearRange(DateTime date)
	    {
	        return (date.GetStartOfPrevYear(), date.GetEndOfPrevYear());
	    }

        public static (DateTime, DateTime) GetYearsRange(DateTime fromDate, DateTime toDate)
	    {
            return (fromDate.GetStartOfYear(), toDate.GetEndOfYear());
        }
	}
}
