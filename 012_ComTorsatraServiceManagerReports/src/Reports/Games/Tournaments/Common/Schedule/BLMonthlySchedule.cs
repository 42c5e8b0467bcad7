/*
 * Monthly repeating schedule: either a numbered day of the month, or a weekday together with a
 * day-of-month type, in a chosen set of months. It keeps the server constants so the day-of-month
 * type can be mapped between its enum value and the GUID the transport uses. The periodicity text
 * joins a day phrase and a month phrase, e.g. "every 15th of March".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using NodaTime;
using NodaTime.Extensions;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
	class BLMonthlySchedule : BLBasePeriodicalSchedule
	{
		// Constants

		private const int MONTH_COUNT = 12;

		// Fields

		private readonly ServerConstants.BLConstants constants;

		// Properties

		public int DayOfMonth { get; set; }
		public IReadOnlyList<int> MonthOfYear { get; set; }
		public TypeDayOfMonth? TypeDayOfMonth { get; set; }
		public int WeekdayOfMonth { get; set; }

		// Constructors

		public BLMonthlySchedule(IServer server)
			: base(SessionDataCache.Instance[server].Constants.ScheduleTypes.Monthly)
		{
			// The constants are kept for CreateTransport, which needs them to turn TypeDayOfMonth
			// back into a GUID.
			constants = SessionDataCache.Instance[server].Constants;
		}

		public BLMonthlySchedule(TMonthlySchedule transport, IServer server)
			: base(transport)
		{
			constants = SessionDataCache.Instance[server].Constants;

			DayOfMonth = transport.dayOfMonth;
			MonthOfYear = transport.monthOfYear.ToList();
			// The transport GUID is mapped to the enum through the server's day-of-month types.
			TypeDayOfMonth = new TypeDayOfMonthEnumConverter(constants.DayOfMonthTypes).CreateEnum(transport.typeDayOfMonth.GetBaseGUID());
			WeekdayOfMonth = transport.weekdayOfMonth;
		}

		// Methods

		public override TBaseSchedule CreateTransport()
		{
			var transport = new TMonthlySchedule
			{
				dayOfMonth = DayOfMonth,
				monthOfYear = MonthOfYear.ToArray(),
				weekdayOfMonth = WeekdayOfMonth
			};

			// With no type set, the transport's typeDayOfMonth is left unset.
			if (TypeDayOfMonth != null)
			{
				transport.typeDayOfMonth = new TypeDayOfMonthEnumConverter(constants.DayOfMonthTypes).CreateId(TypeDayOfMonth.Value).PrepareGuid();
			}

			InitTransport(transport);

			return transport;
		}

		protected override string FormatPeriodicity()
		{
			string days = FormatDays();
			string months = FormatMonths();
			return $"every {days} of {months}";
		}

		private string FormatDays()
		{
			// A positive DayOfMonth takes priority; otherwise the weekday form is used.
			if (DayOfMonth > 0)
			{
				return FormatNumeral(DayOfMonth);
			}

			// WeekdayOfMonth is read as an ISO weekday number, 1 for Monday through 7 for Sunday,
			// and named in the invariant culture.
			var dayOfWeek = (IsoDayOfWeek)WeekdayOfMonth;
			string name = DateTimeFormatInfo.InvariantInfo.GetDayName(dayOfWeek.ToDayOfWeek());

			// The enum's name is lower-cased and placed before the weekday name; when
			// TypeDayOfMonth is null, only a space and the day name remain.
			return TypeDayOfMonth.ToString().ToLower() + " " + name;
		}

		private static string FormatNumeral(int number)
		{
			// Endings in 11, 12 or 13 take "th"; otherwise the last digit picks the suffix, so 1
			// gives 1st, 22 gives 22nd, 23 gives 23rd and 24 gives 24th.
			int lastTwoDigits = number % 100;
			if (lastTwoDigits >= 11 && lastTwoDigits <= 13)
			{
				return $"{number}th";
			}

			switch (number % 10)
			{
				case 1:
					return $"{number}st";
				case 2:
					return $"{number}nd";
				case 3:
					return $"{number}rd";
				default:
					return $"{number}th";
			}
		}

		private string FormatMonths()
		{
			// Twelve entries read as "every month", and a single entry gives the full name, e.g. 3
			// gives "March".
			if (MonthOfYear.Count == MONTH_COUNT)
			{
				return "every month";
			}

			if (MonthOfYear.Count == 1)
			{
				int month = MonthOfYear.Single();

				return DateTimeFormatInfo.InvariantInfo.GetMonthName(month);
			}

			var names = new List<string>();

			// The months are sorted before grouping. A group of three or more, such as [3, 4, 5],
			// becomes "Mar–May"; a smaller group, such as [1, 2], is listed as "Jan, Feb".
			foreach (var range in MonthOfYear.OrderBy(day => day).GroupConsecutive().Select(group => group.ToList()))
			{
				if (range.Count < 3)
				{
					names.AddRange(range.Select(GetMonthShortName));
				}
				else
				{
					string startMonth = GetMonthShortName(range.First());
					string endMonth = GetMonthShortName(range.Last());

					names.Add($"{startMonth}{'–'}{endMonth}");
				}
			}

			return string.Join(", ", names);
		}

		private static string GetMonthShortName(int month)
		{
			return DateTimeFormatInfo.InvariantInfo.GetAbbreviatedMonthName(month);
		}
	}
}
