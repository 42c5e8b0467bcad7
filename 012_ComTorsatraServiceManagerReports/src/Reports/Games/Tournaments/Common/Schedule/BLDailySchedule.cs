/*
 * Daily repeating schedule: every N days, or on weekdays, or on weekends. It is converted to and
 * from TDailySchedule and rendered as periodicity text.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
	class BLDailySchedule : BLBasePeriodicalSchedule
	{
		// Properties

		public int EveryDay { get; set; }
		public bool EveryWeekdays { get; set; }
		public bool EveryWeekend { get; set; }

		// Constructors

		public BLDailySchedule(IServer server)
			: base(SessionDataCache.Instance[server].Constants.ScheduleTypes.Daily)
		{
		}

		public BLDailySchedule(TDailySchedule transport)
			: base(transport)
		{
			EveryDay = transport.everyDay;
			EveryWeekdays = transport.everyWeekdays;
			EveryWeekend = transport.everyWeekend;
		}

		// Methods

		public override TBaseSchedule CreateTransport()
		{
			var transport = new TDailySchedule
			{
				everyDay = EveryDay,
				everyWeekdays = EveryWeekdays,
				everyWeekend = EveryWeekend
			};

			// The shared fields are filled after the initializer has set the daily ones.
			InitTransport(transport);

			return transport;
		}

		protected override string FormatPeriodicity()
		{
			// The checks run in order, so EveryDay wins over both flags: EveryDay 3 gives "every 3
			// days" even when EveryWeekdays is set. EveryDay 0 with neither flag set gives an
			// empty string.
			if (EveryDay == 1)
			{
				return "everyday";
			}

			if (EveryDay > 1)
			{
				return string.Format("every {0} days", EveryDay);
			}

			if (EveryWeekdays)
			{
				return "on weekdays";
			}

			if (EveryWeekend)
			{
				return "on weekends";
			}

			return string.Empty;
		}
	}
}
