/*
 * Supplies UTC offsets. The instance method reads the offset held by the shared TimeZoneManager
 * instance, and the static methods return the local machine's base offset and a fixed list of
 * offsets in half-hour steps.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.StartTime
{
	internal class DateTimeService
	{
		private readonly TimeZoneManager manager;

		public DateTimeService()
		{
			manager = TimeZoneManager.Instance;
		}

		public TimeSpan GetSmOffset()
		{
			return manager.Offset;
		}

		public static TimeSpan GetSystemOffset()
		{
			// BaseUtcOffset leaves out any daylight saving adjustment.
			return TimeZoneInfo.Local.BaseUtcOffset;
		}

		public static IEnumerable<TimeSpan> GetSystemTimeZones()
		{
			// Runs from -12 to +14 hours in steps of 0.5, giving 53 values. Because 0.5 is exact
			// in binary, the sum reaches 14 exactly and is included.
			double offset = -12;

			List<TimeSpan> offsets = new List<TimeSpan>();

			do
			{
				TimeSpan hourOffset = TimeSpan.FromHours(offset);

				offsets.Add(hourOffset);

				offset += 0.5;
			} while (offset <= 14);

			return offsets;
		}
	}
}
