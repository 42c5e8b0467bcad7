/*
 * One-off schedule made of explicit start moments. They are held as local date-times in the
 * schedule's time zone and sent as instants. In text they are grouped by date, with each date
 * followed by its times.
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
	class BLOnceSchedule : BLBaseSchedule
	{
		// Properties

		public ICollection<LocalDateTime> StartDates { get; set; }

		// Constructors

		public BLOnceSchedule(IServer server)
			: base(SessionDataCache.Instance[server].Constants.ScheduleTypes.Once)
		{
		}

		public BLOnceSchedule(TOnceSchedule transport)
			: base(transport)
		{
			// Each transport instant is turned into local time in TimeZone, which the base
			// constructor set from the same transport.
			this.StartDates = transport.startDates
				.Select(date => date.GetInstant().InZone(TimeZone).LocalDateTime)
				.ToList();
		}

		// Methods

		public override TBaseSchedule CreateTransport()
		{
			// InZoneLeniently does not throw: a local time skipped by a clock change is moved
			// forward, and an ambiguous one takes the earlier instant.
			var transport = new TOnceSchedule
			{
				startDates = StartDates.Select(date => ((Instant?)date.InZoneLeniently(TimeZone).ToInstant()).PrepareDateTime()).ToArray()
			};

			InitTransport(transport);

			return transport;
		}

		protected override string ToSingleLineString()
		{
			// Only the three earliest starts are taken before grouping. Two starts on one day and
			// one on the next give that day with both times, then the next day with its time.
			IEnumerable<string> groups = StartDates
				.OrderBy(start => start)
				.Take(timesToShowInSingleLine)
				.GroupBy(start => start.Date, start => start.TimeOfDay)
				.Select(FormatDate);
			string startDates = string.Join(", ", groups);

			// The "..." means more than three starts exist; it does not mark a date that was cut
			// off.
			string areOtherTimes = StartDates.Count > timesToShowInSingleLine ? "..." : string.Empty;

			string timeZone = TimeZone.GetShortName();

			return startDates + areOtherTimes + " " + timeZone;
		}

		protected override string ToMultipleLineString(int? maxLines)
		{
			string timeZone = TimeZone.GetShortName();

			var datesGroups = StartDates.OrderBy(start => start)
				.GroupBy(start => start.Date, start => start.TimeOfDay)
				.ToList();

			int lineCount = datesGroups.Count;

			// Each date group becomes one line ending with the zone; a null maxLines keeps every
			// group.
			IEnumerable<string> lines = datesGroups
				.Take(maxLines ?? lineCount)
				.Select(start => FormatDate(start) + " " + timeZone);
			string startDates = string.Join(Environment.NewLine, lines);

			// Comparing with a null maxLines gives false, so no "..." is added when there is no
			// limit.
			string areOtherDates = lineCount > maxLines ? "..." : string.Empty;

			return startDates + areOtherDates;
		}

		private static string FormatDate(IGrouping<LocalDate, LocalTime> timesByDate)
		{
			LocalDate date = timesByDate.Key;
			string times = string.Join(", ", timesByDate.Select(time => $"{time:HH:mm}"));

			// The date is written as day.month.year, followed by that date's times in ascending
			// order.
			return $"{date:dd.MM.yyyy} {times}";
		}
	}
}
