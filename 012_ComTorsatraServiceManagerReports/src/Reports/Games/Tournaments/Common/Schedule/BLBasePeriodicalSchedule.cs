/*
 * Adds the fields shared by repeating schedules to the base schedule: a start date, daily start
 * times, an optional finish moment and an optional start limit. The transport constructor and
 * InitTransport convert each field between its transport form and NodaTime values, and the finish
 * moment is placed in the schedule's time zone. Both text forms list the start times sorted and
 * written as HH:mm, add the zone's short name, and end with the periodicity text that each
 * subclass supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.TimeZone;
using Com.Torsatra.ServiceManager.TransportLayer;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
	abstract class BLBasePeriodicalSchedule : BLBaseSchedule
	{
		// Properties

		public ZonedDateTime? FinishDate { get; set; }
		public int? MaxStarts { get; set; }
		public LocalDate StartDate { get; set; }
		public ICollection<LocalTime> StartTimes { get; set; }

		// Constructors

		protected BLBasePeriodicalSchedule(BLBaseGUID type)
			: base(type)
		{
		}

		protected BLBasePeriodicalSchedule(TBasePeriodicalSchedule transport)
			: base(transport)
		{
			if (transport.finishDate != null)
			{
				// The finish date is read in TimeZone, which the base constructor has already set
				// from the same transport, so base(transport) must run first.
				FinishDate = transport.finishDate.GetInstant().InZone(TimeZone);
			}

			MaxStarts = transport.maxStarts;

			StartDate = transport.startDate.GetLocalDate();

			StartTimes = transport.startTimes.Select(TLConverter.GetLocalTime).ToList();
		}

		protected void InitTransport(TBasePeriodicalSchedule transport)
		{
			base.InitTransport(transport);

			if (FinishDate != null)
			{
				// The finish date is only written when present; otherwise the transport's
				// finishDate is left as it was.
				transport.finishDate = ((Instant?) FinishDate.Value.ToInstant()).PrepareDateTime();
			}

			transport.maxStarts = MaxStarts;

			transport.startDate = ((LocalDate?)StartDate).PrepareDate();

			transport.startTimes = StartTimes.Select(TLConverter.PrepareTime).ToArray();
		}

		protected override string ToSingleLineString()
		{
			// Sorting happens before Take, so the earliest three times are shown whatever order
			// StartTimes holds them in.
			IEnumerable<string> timesForSingleLine =
				StartTimes.OrderBy(time => time).Take(timesToShowInSingleLine).Select(time => $"{time:HH:mm}");
			string startTimes = string.Join(", ", timesForSingleLine);

			// With more than three start times, e.g. five, the earliest three are shown followed
			// by "..." and then the zone and periodicity.
			string areOtherTimes = StartTimes.Count > timesToShowInSingleLine ? "..." : string.Empty;

			string timeZone = TimeZone.GetShortName();

			string periodicity = FormatPeriodicity();

			return startTimes + areOtherTimes + " " + timeZone + " " + periodicity;
		}

		protected override string ToMultipleLineString(int? maxLines)
		{
			IEnumerable<string> timesForSingleLine = StartTimes.OrderBy(time => time).Select(time => $"{time:HH:mm}");
			string startTimes = string.Join(", ", timesForSingleLine);

			string timeZone = TimeZone.GetShortName();

			string periodicity = FormatPeriodicity();

			// The times and the zone form the first line and the periodicity forms the second.
			return startTimes + " " + timeZone + Environment.NewLine + periodicity;
		}

		protected abstract string FormatPeriodicity();
	}
}
