/*
 * Holds a nullable From/To date-time range and classifies it as custom, rolling (relative to the
 * local today from TimeZoneManager) or calendar-aligned (whole years, months, weeks or days, with
 * a count). SetRange and SetRollingPeriod assign the bounds and decide that classification.
 * NextPeriod and PrevPeriod shift a rolling or calendar range by its unit and count, then try to
 * map the result back to a rolling type. Every bound write passes through the private From/To
 * setters, whose virtual conversion hooks subclasses can override. Serialization stores either the
 * rolling type alone or the raw bounds, so a rolling range is recomputed against the current day
 * when read back.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;
using System.Runtime.Serialization;
using System.Collections.Generic;

#endregion

namespace Com.Torsatra.ServiceManager.BizLogic
{
	/// <summary>
	/// Business logic object representing date range.
	/// </summary>
	[Serializable]
	public class BLDateTimeRange : ISerializable, ICloneable, IEquatable<BLDateTimeRange>
	{
		#region Data

		/// <summary>
		/// Stores From after ConvertFromDateTime; with toDateTime it is the only state used by
		/// equality and hashing.
		/// </summary>
		private DateTime?					fromDateTime;
		private DateTime?					toDateTime;
		/// <summary>
		/// Only changes the end of SinceYesterday: true ends it today, false leaves To null. Set
		/// only by the two-argument constructor; it is not serialized, copied by CopyTo or carried
		/// by the copy constructor.
		/// </summary>
		private bool toDateIsRequired;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="BLDateTimeRange"/> class.
		/// </summary>
		public BLDateTimeRange()
		{
		}
		public BLDateTimeRange(RollingPeriodType rollingPeriod) : this()
		{
			this.SetRollingPeriod(rollingPeriod);
		}
		/// <summary>
		/// The chained constructor already ran SetRollingPeriod with the flag still false, so the
		/// flag is set and the range is computed again to apply it.
		/// </summary>
		public BLDateTimeRange(RollingPeriodType rollingPeriod, bool toDateIsRequired)
			: this(rollingPeriod)
		{
			this.toDateIsRequired = toDateIsRequired;
			this.SetRollingPeriod(rollingPeriod);
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="BLDateTimeRange"/> class.
		/// </summary>
		public BLDateTimeRange(BLDateTimeRange range)
		{
			// The bounds are re-classified through SetRange rather than copied, so the period type
			// is decided against the current day and may differ from the source's.
			this.SetRange(range.From, range.To);
		}
		#region Serialization

		/// <summary>
		/// Initializes an instance of the <see cref="BLDateTimeRange"/> class from serialized data.
		/// </summary>
		protected BLDateTimeRange(SerializationInfo serializationInfo, StreamingContext context)
		{
			// A stored rolling type takes precedence over stored bounds, and the range is rebuilt
			// from today's date; a Today range deserialized on a later day covers that later day.
			RollingPeriod = (RollingPeriodType?)serializationInfo.GetValue("RollingPeriod", typeof(RollingPeriodType?));

			if (RollingPeriod.HasValue)
			{
				SetRollingPeriod(RollingPeriod.Value);
				return;
			}

			DateTime? fromDateTime = (DateTime?)serializationInfo.GetValue("From", typeof(DateTime?));
			DateTime? toDateTime = (DateTime?)serializationInfo.GetValue("To", typeof(DateTime?));

			// Calendar period and count are not stored; SetRange derives them again from the
			// bounds.
			SetRange(fromDateTime, toDateTime);
		}

		/// <summary>
		/// Serializes data so that the reference will deserialize properly.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo serializationInfo, StreamingContext context)
		{
			// Calendar and custom ranges both take the second branch and keep their concrete
			// bounds.
			if (Period == PeriodType.Rolling)
			{
				// For rolling periods From and To should be serialized as null values.
				serializationInfo.AddValue("RollingPeriod", RollingPeriod);
				serializationInfo.AddValue("From", null);
				serializationInfo.AddValue("To", null);

				return;
			}

			serializationInfo.AddValue("RollingPeriod", null);
			serializationInfo.AddValue("From", From);
			serializationInfo.AddValue("To", To);
		}

		#endregion

		/// <summary>
		/// Creates default range: since yesterday.
		/// </summary>
		public static BLDateTimeRange CreateDefaultRange()
		{
			return new BLDateTimeRange(RollingPeriodType.SinceYesterday);
		}

		public static BLDateTimeRange CreateTodayRange()
		{
			return new BLDateTimeRange(RollingPeriodType.Today);
		}

		/// <summary>
		/// Gets beginning of range.
		/// </summary>
		/// <value>The beginning of range.</value>
		[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		public DateTime? From
		{
			get
			{
				return this.fromDateTime;
			}
			// Private, so every write, including those in CopyTo and the period-shifting code,
			// passes through the overridable conversion hook.
			private set
			{
				this.fromDateTime = this.ConvertFromDateTime(value);
			}
		}

		/// <summary>
		/// Gets end of range.
		/// </summary>
		/// <value>The end of range.</value>
		[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
		public DateTime? To
		{
			get
			{
				return this.toDateTime;
			}
			private set
			{
				this.toDateTime = this.ConvertToDateTime(value);
			}
		}
		/// <summary>
		/// Hook applied to every From assignment; the base class keeps the value unchanged.
		/// </summary>
		protected virtual DateTime? ConvertFromDateTime(DateTime? fromDateTime)
		{
			return fromDateTime;
		}
		/// <summary>
		/// Hook applied to every To assignment and also to the expected end in IsRollingPeriod, so
		/// an override changes both stored values and rolling-period matching.
		/// </summary>
		protected virtual DateTime? ConvertToDateTime(DateTime? toDateTime)
		{
			if (!toDateTime.HasValue)
			{
				return null;
			}
			return toDateTime.Value.ExtendsToSecondsAndMilliseconds();
		}
		/// <summary>
		/// Gets the period.
		/// </summary>
		/// <value>The period.</value>
		public PeriodType Period { get; private set; }

		/// <summary>
		/// Gets the rolling period.
		/// </summary>
		/// <value>The rolling period.</value>
		public RollingPeriodType? RollingPeriod { get; private set; }

		/// <summary>
		/// Gets the calendar period.
		/// </summary>
		/// <value>The calendar period.</value>
		public CalendarPeriodType? CalendarPeriod { get; private set; }

		/// <summary>
		/// Gets the calendar period count.
		/// </summary>
		/// <value>The calendar period count.</value>
		public int? CalendarPeriodCount { get; private set; }

		#region Public Methods

		/// <summary>
		/// Recalculates this period.
		/// </summary>
		public void RecalculatePeriod()
		{
			// Ranges without a rolling type keep their fixed bounds; a rolling range is
			// recomputed, for example so Today follows a change of the local date.
			if (!RollingPeriod.HasValue)
			{
				return;
			}

			SetRollingPeriod(RollingPeriod.Value);
		}

		#endregion

		/// <summary>
		/// Clears RollingPeriod and CalendarPeriodCount but not CalendarPeriod, so callers assign
		/// those after calling it, as SetRange and ChangeCalendarPeriod do.
		/// </summary>
		private void SetPeriod(PeriodType period)
		{
			this.RollingPeriod = null;
			this.CalendarPeriodCount = null;
			this.Period = period;
		}

		/// <summary>
		/// These helpers turn a missing nullable into an ArgumentNullException naming the property,
		/// for paths that require a value.
		/// </summary>
		private RollingPeriodType TryGetRollingPeriodValue()
		{
			if (!RollingPeriod.HasValue)
			{
				throw new ArgumentNullException(nameof(RollingPeriod));
			}
			return RollingPeriod.Value;
		}

		private CalendarPeriodType TryGetCalendarPeriodValue()
		{
			if (!CalendarPeriod.HasValue)
			{
				throw new ArgumentNullException(nameof(CalendarPeriod));
			}
			return CalendarPeriod.Value;
		}

		private int TryGetCalendarPeriodCountValue()
		{
			if (!CalendarPeriodCount.HasValue)
			{
				throw new ArgumentNullException(nameof(CalendarPeriodCount));
			}
			return CalendarPeriodCount.Value;
		}

		private DateTime TryGetFromValue()
		{
			if (!From.HasValue)
			{
				throw new ArgumentNullException(nameof(From));
			}
			return From.Value;
		}

		private DateTime TryGetToValue()
		{
			if (!To.HasValue)
			{
				throw new ArgumentNullException(nameof(To));
			}
			return To.Value;
		}

		/// <summary>
		///		Sets the value of this DateRange.
		/// </summary>
		public void SetRange(DateTime? from = null, DateTime? to = null)
		{
			// Checked only when both bounds are given; equal bounds pass, and either bound may be
			// null.
			if (from.HasValue && to.HasValue && to < from)
			{
				throw new ArgumentException("to date cant be less than from date");
			}

			this.From = from;
			this.To = to;

			// Any null bound counts as custom, which keeps the later TryGetFromValue and
			// TryGetToValue calls from throwing.
			if (IsCustomPeriod())
			{
				SetPeriod(PeriodType.Custom);
				return;
			}

			RollingPeriodType? rollingPeriod = IsRollingPeriod(GetDateRangeRollingPeriodTypes());

			if (rollingPeriod.HasValue)
			{
				SetPeriod(PeriodType.Rolling);
				// Assigned after SetPeriod, which would otherwise clear it.
				RollingPeriod = rollingPeriod;
				return;
			}

			// Assigned before SetPeriod, which leaves CalendarPeriod untouched, while the count is
			// assigned after it because SetPeriod clears the count.
			CalendarPeriod = IsCalendarPeriod();
			if (CalendarPeriod.HasValue)
			{
				SetPeriod(PeriodType.Calendar);
				int calendarPeriodCount = GetCalendarPeriodCount(TryGetFromValue(), TryGetToValue(), TryGetCalendarPeriodValue());
				// A difference of zero is stored as one, so a later shift moves the range by at
				// least one unit.
				CalendarPeriodCount = calendarPeriodCount == 0 ? 1 : calendarPeriodCount;
				return;
			}

			throw new TorsatraException("Cant determine period type");
		}

		/// <summary>
		/// Sets a rolling period.
		/// </summary>
		/// <param name="rollingPeriod">The rolling period.</param>
		public void SetRollingPeriod(RollingPeriodType rollingPeriod)
		{
			this.SetPeriod(PeriodType.Rolling);
			this.RollingPeriod = rollingPeriod;

			(DateTime fromDateTime, DateTime? toDateTime) = this.GetRollingPeriodRange(rollingPeriod);

			this.From = fromDateTime;
			// To goes through ExtentsToDays and then the To setter's conversion; a null end from
			// SinceYesterday stays null.
			this.To = toDateTime?.ExtentsToDays();
		}

		private (DateTime fromDateTime, DateTime? toDateTime) GetRollingPeriodRange(RollingPeriodType rollingPeriod)
		{
			// Every rolling range is anchored to this value, so the same type yields different
			// bounds on different local days.
			DateTime today = TimeZoneManager.Instance.GetLocalToday();

			switch (rollingPeriod)
			{
				case RollingPeriodType.Today:
					return (today, today);
				case RollingPeriodType.Yesterday:
				case RollingPeriodType.SinceYesterday:
					DateTime yesterday = today.GetYesterday();
					if (rollingPeriod == RollingPeriodType.Yesterday)
					{
						return (yesterday, yesterday);
					}
					// Starts yesterday and, unless toDateIsRequired is set, has no end.
					return (yesterday, toDateIsRequired ? today : (DateTime?)null);
				case RollingPeriodType.Last7Days:
					(DateTime from7, DateTime to7) = DateUtils.GetLast7DaysRange(today);
					return (from7, to7);
				case RollingPeriodType.Last30Days:
					(DateTime from30, DateTime to30) = DateUtils.GetLast30DaysRange(today);
					return (from30, to30);
				case RollingPeriodType.ThisWeek:
					return DateUtils.GetWeekRange(today);
				case RollingPeriodType.PrevWeek:
					return DateUtils.GetPrevWeekRange(today);
				case RollingPeriodType.ThisMonth:
					return DateUtils.GetMonthRange(today);
				case RollingPeriodType.PrevMonth:
					return DateUtils.GetPrevMonthRange(today);
				case RollingPeriodType.CurrentAndPreviousMonth:
					return DateUtils.GetMonthsRange(today.GetStartOfPrevMonth(), today);
				case RollingPeriodType.ThisYear:
					return DateUtils.GetYearRange(today);
				case RollingPeriodType.PrevYear:
					return DateUtils.GetPrevYearRange(today);
				default:
					throw new ArgumentException(string.Format("Unsupported rolling period type: {0}", rollingPeriod));
			}
		}

		/// <summary>
		/// Gives the unit and count a rolling range is shifted by: Last7Days becomes 7 days,
		/// CurrentAndPreviousMonth 2 months. SinceYesterday has no mapping and throws.
		/// </summary>
		private static (CalendarPeriodType, int) ConvertRollingToCalendarPeriod(RollingPeriodType rollingPeriod)
		{
			switch (rollingPeriod)
			{
				case RollingPeriodType.Today:
				case RollingPeriodType.Yesterday:
					return (CalendarPeriodType.Days, 1);
				case RollingPeriodType.Last7Days:
					return (CalendarPeriodType.Days, 7);
				case RollingPeriodType.Last30Days:
					return (CalendarPeriodType.Days, 30);
				case RollingPeriodType.ThisWeek:
				case RollingPeriodType.PrevWeek:
					return (CalendarPeriodType.Weeks, 1);
				case RollingPeriodType.ThisMonth:
				case RollingPeriodType.PrevMonth:
					return (CalendarPeriodType.Months, 1);
				case RollingPeriodType.CurrentAndPreviousMonth:
					return (CalendarPeriodType.Months, 2);
				case RollingPeriodType.ThisYear:
				case RollingPeriodType.PrevYear:
					return (CalendarPeriodType.Years, 1);
				default:
					throw new ArgumentException(string.Format("Unsupported rolling period type: {0}", rollingPeriod));
			}
		}

		/// <summary>
		/// Lists the rolling types a shifted range of that unit is compared against; a shifted
		/// range matching none of them stays a calendar range.
		/// </summary>
		private static RollingPeriodType[] ConvertCalendarToRollingPeriod(CalendarPeriodType calendarPeriod)
		{
			switch (calendarPeriod)
			{
				case CalendarPeriodType.Days:
					return new[]
					{
						RollingPeriodType.Today,
						RollingPeriodType.Yesterday,
						RollingPeriodType.Last7Days,
						RollingPeriodType.Last30Days
					};
				case CalendarPeriodType.Weeks:
					return new[]
					{
						RollingPeriodType.PrevWeek,
						RollingPeriodType.ThisWeek
					};
				case CalendarPeriodType.Months:
					return new[]
					{
						RollingPeriodType.PrevMonth,
						RollingPeriodType.ThisMonth
					};
				case CalendarPeriodType.Years:
					return new[]
					{
						RollingPeriodType.PrevYear,
						RollingPeriodType.ThisYear
					};
				default:
					throw new ArgumentException(string.Format("Unsupported calendar period type: {0}", calendarPeriod));
			}
		}

		private void ChangePeriod(bool inverse)
		{
			// A rolling range first becomes a calendar range with the equivalent unit and count,
			// then is shifted like any calendar range.
			if (this.Period == PeriodType.Rolling)
			{
				(CalendarPeriodType calendarPeriodType, int calendarPeriodCount) = ConvertRollingToCalendarPeriod(this.TryGetRollingPeriodValue());

				SetPeriod(PeriodType.Calendar);

				this.CalendarPeriod = calendarPeriodType;
				this.CalendarPeriodCount = calendarPeriodCount;

				this.ChangeCalendarPeriod(calendarPeriodType, this.CalendarPeriodCount.Value, inverse);
				return;
			}

			if (this.Period == PeriodType.Calendar)
			{
				CalendarPeriodType calendarPeriodType = this.TryGetCalendarPeriodValue();
				int calendarPeriodCount = TryGetCalendarPeriodCountValue();

				this.ChangeCalendarPeriod(calendarPeriodType, calendarPeriodCount, inverse);
				return;
			}

			// Custom ranges have no unit to step by, so shifting them throws.
			throw new TorsatraException(string.Format("Cant get next or prev period for period: {0}", Period));
		}

		private void ChangeCalendarPeriod(CalendarPeriodType calendarPeriod, int count, bool inverse)
		{
			if (inverse)
			{
				// Backward shifts use the negated count; a two-week range with inverse set moves
				// by -14 days.
				count = -count;
			}

			DateTime from = this.TryGetFromValue();
			DateTime to = this.TryGetToValue();

			switch (calendarPeriod)
			{
				case CalendarPeriodType.Days:
					this.From = from.AddDays(count);
					this.To = to.AddDays(count);
					break;
				case CalendarPeriodType.Weeks:
					this.From = from.AddDays(7 * count);
					this.To = to.AddDays(7 * count);
					break;
				case CalendarPeriodType.Months:
					this.From = from.AddMonths(count);
					// DateTime.AddMonths keeps the day number where it can, so 28 February plus
					// one month is 28 March; the shifted date is passed through GetEndOfMonth and
					// put into To with ChangeDate so the range keeps a month-end bound.
					DateTime endOfMonth = to.AddMonths(count).GetEndOfMonth();
					this.To = to.ChangeDate(endOfMonth);
					break;
				case CalendarPeriodType.Years:
					this.From = from.AddYears(count);
					this.To = to.AddYears(count);
					break;
			}

			// When the shifted bounds equal a rolling range of the same unit computed for today,
			// the range reverts to that rolling type; otherwise it stays calendar with its count.
			RollingPeriodType[] rollingPeriodTypes = ConvertCalendarToRollingPeriod(calendarPeriod);

			RollingPeriodType? rollingPeriod = IsRollingPeriod(rollingPeriodTypes);

			if (rollingPeriod.HasValue)
			{
				SetPeriod(PeriodType.Rolling);
				this.RollingPeriod = rollingPeriod;
			}
		}
	
		/// <summary>
		/// Steps forward by one unit-count; ThisWeek becomes a one-week calendar range seven days
		/// later.
		/// </summary>
		public void NextPeriod()
		{
			ChangePeriod(false);
		}

		public void PrevPeriod()
		{
			ChangePeriod(true);
		}

		private bool IsCustomPeriod()
		{
			// Non-custom only when From is exactly midnight and To satisfies IsEndOfDay; a null
			// bound makes it custom.
			if (From.HasValue && To.HasValue)
			{
				if (From.Value.TimeOfDay == TimeSpan.Zero)
				{
					if (To.Value.IsEndOfDay())
					{
						return false;
					}
				}
			}

			return true;
		}

		private RollingPeriodType? IsRollingPeriod(IReadOnlyList<RollingPeriodType> rollingPeriodTypes)
		{
			// Only the date part of From is compared, while To must equal the expected end after
			// the same ExtentsToDays and ConvertToDateTime steps SetRollingPeriod applies. The
			// first match in list order wins.
			DateTime fromDate = TryGetFromValue().Date;

			foreach (RollingPeriodType rollingPeriod in rollingPeriodTypes)
			{
				(DateTime fromDateTime, DateTime? toDateTime) = GetRollingPeriodRange(rollingPeriod);

				if (fromDate == fromDateTime)
				{
					if (To == ConvertToDateTime(toDateTime?.ExtentsToDays()))
					{
						return rollingPeriod;
					}
				}
			}

			return null;
		}

		private static (DateTime, DateTime) GetCalendarPeriodRange(DateTime fromDate, DateTime toDate, CalendarPeriodType calendarPeriodType)
		{
			switch (calendarPeriodType)
			{
				case CalendarPeriodType.Weeks:
					return DateUtils.GetWeeksRange(fromDate, toDate);
				case CalendarPeriodType.Months:
					return DateUtils.GetMonthsRange(fromDate, toDate);
				case CalendarPeriodType.Years:
					return DateUtils.GetYearsRange(fromDate, toDate);
				default:
					throw new ArgumentException(string.Format("Unsupported calendar period type: {0}", calendarPeriodType));
			}
		}

		private static int GetCalendarPeriodCount(DateTime fromDate, DateTime toDate, CalendarPeriodType calendarPeriodType)
		{
			switch (calendarPeriodType)
			{
				case CalendarPeriodType.Days:
					return toDate.GetDaysDifference(fromDate);
				case CalendarPeriodType.Weeks:
					return toDate.GetWeeksDifference(fromDate);
				case CalendarPeriodType.Months:
					return toDate.GetMonthsDifference(fromDate);
				case CalendarPeriodType.Years:
					return toDate.GetYearsDifference(fromDate);
				default:
					throw new ArgumentException(string.Format("Unsupported calendar period type: {0}", calendarPeriodType));
			}
		}

		private CalendarPeriodType? IsCalendarPeriod()
		{
			DateTime fromDate = TryGetFromValue().Date;
			DateTime toDate = TryGetToValue().Date;

			// Widest unit first, so a range aligned to year boundaries is reported as Years rather
			// than Months or Weeks. A unit fits when DateUtils returns these same dates for it; if
			// none fits, Days is used.
			foreach (CalendarPeriodType calendarPeriodType in new[]
			{
				CalendarPeriodType.Years,
				CalendarPeriodType.Months,
				CalendarPeriodType.Weeks
			})
			{
				(DateTime from, DateTime to) = GetCalendarPeriodRange(fromDate, toDate, calendarPeriodType);

				if (fromDate == from && toDate == to)
				{
					return calendarPeriodType;
				}
			}

			return CalendarPeriodType.Days;
		}

		private static RollingPeriodType[] GetDateRangeRollingPeriodTypes()
		{
			// Order sets priority in IsRollingPeriod when two types give the same bounds for
			// today.
			return new[]
			{
				RollingPeriodType.ThisYear,
				RollingPeriodType.PrevYear,
				RollingPeriodType.ThisMonth,
				RollingPeriodType.PrevMonth,
				RollingPeriodType.ThisWeek,
				RollingPeriodType.PrevWeek,
				RollingPeriodType.Last7Days,
				RollingPeriodType.Last30Days,
				RollingPeriodType.SinceYesterday,
				RollingPeriodType.Today,
				RollingPeriodType.Yesterday
			};

		}

		/// <summary>
		/// Creates a copy of this range.
		/// </summary>
		public object Clone()
		{
			// Create lets subclasses return their own type; CopyTo then copies the classification
			// directly instead of re-deriving it through SetRange.
			BLDateTimeRange range = Create();
			CopyTo(range);

			return range;
		}

		protected virtual void CopyTo(BLDateTimeRange range)
		{
			range.CalendarPeriod = CalendarPeriod;
			range.CalendarPeriodCount = CalendarPeriodCount;

			range.RollingPeriod = RollingPeriod;
			range.Period = Period;
			// From and To go through the private setters, so the conversion hooks run again on
			// values that were already converted.
			range.From = From;
			range.To = To;
		}

		protected virtual BLDateTimeRange Create()
		{
			return new BLDateTimeRange();
		}

		public bool Equals(BLDateTimeRange other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals(this, other))
				return true;

			// Only the stored bounds are compared; ranges with the same dates but different period
			// types are equal.
			return this.fromDateTime == other.fromDateTime && this.toDateTime == other.toDateTime;
		}

		public override bool Equals(Object obj)
		{
			if (obj == null)
				return false;

			if (ReferenceEquals(this, obj))
				return true;

			// Requires the exact same runtime type, so a subclass instance never equals a base
			// instance here.
			if (obj.GetType() != this.GetType())
				return false;

			return Equals((BLDateTimeRange)obj);
		}

		public override int GetHashCode()
		{
			// Uses the same two fields as Equals, with a null bound hashing as 0, so equal ranges
			// hash alike.
			return ((this.fromDateTime?.GetHashCode() ?? 0) * 397) ^ (this.toDateTime?.GetHashCode() ?? 0);
		}
	}
}
