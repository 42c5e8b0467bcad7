/*
 * Hourly repeating schedule whose interval is a NodaTime Duration, stored in the transport as
 * milliseconds.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
	class BLHourlySchedule : BLBasePeriodicalSchedule
	{
		// Properties

		public Duration EveryTime { get; set; }

		// Constructors

		public BLHourlySchedule(IServer server)
			: base(SessionDataCache.Instance[server].Constants.ScheduleTypes.Hourly)
		{
		}

		public BLHourlySchedule(THourlySchedule transport)
			: base(transport)
		{
			EveryTime = Duration.FromMilliseconds(transport.everyTime);
		}

		// Methods

		public override TBaseSchedule CreateTransport()
		{
			// Casting TotalMilliseconds to int drops any fraction of a millisecond.
			var transport = new THourlySchedule
			{
				everyTime = (int)EveryTime.TotalMilliseconds
			};

			InitTransport(transport);

			return transport;
		}

		protected override string FormatPeriodicity()
		{
			// Exactly one hour gets its own wording; two hours falls through to "every 2 hours".
			if (EveryTime == Duration.FromHours(1))
			{
				return "every hour";
			}

			// Hours and Minutes are components of the Duration, not totals, so any whole days are
			// not shown. 90 minutes gives 1 and 30, "every 1h 30min"; 120 minutes gives "every 2
			// hours"; 45 minutes gives "every 45min".
			int hours = EveryTime.Hours;
			int minutes = EveryTime.Minutes;
			if (minutes == 0)
			{
				return $"every {hours} hours";
			}

			return hours > 0 && minutes > 0
				? $"every {hours}h {minutes}min"
				: $"every {minutes}min";
		}
	}
}
