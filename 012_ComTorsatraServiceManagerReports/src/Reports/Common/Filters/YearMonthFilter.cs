/*
 * Serializable year-and-month choice backed by a DateTime. It exposes the month as an id and
 * orders filters by their full Date.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	[Serializable]
	internal class YearMonthFilter : ICloneable, IComparable, IComparable<YearMonthFilter>
	{
		public YearMonthFilter()
		{
			// Defaults to the start of the month before the UTC today that TimeZoneManager
			// reports.
			Date = PreviousMonthDate;
		}

		public YearMonthFilter(DateTime date)
		{
			Date = date;
		}

		private YearMonthFilter(YearMonthFilter filter)
		{
			Date = filter.Date;
		}

		private static DateTime PreviousMonthDate
		{
			get
			{
				var utcDateTime = TimeZoneManager.Instance.GetUtcToday();
				return utcDateTime.GetStartOfPrevMonth();
			}
		}

		public DateTime Date { get; set; }

		public BLBaseGUID Month
		{
			// The month id has 0 as its first part and the month number, 1 to 12, as its second;
			// March gives (0, 3).
			get { return new BLBaseGUID(0, Date.Month); }
		}

		public int Year
		{
			get { return Date.Year; }
		}

		public object Clone()
		{
			return new YearMonthFilter(this);
		}

		public int CompareTo(object obj)
		{
			return CompareTo((YearMonthFilter) obj);
		}

		public int CompareTo(YearMonthFilter other)
		{
			return Date.CompareTo(other.Date);
		}
	}
}
