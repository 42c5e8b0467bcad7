/*
 * Turns a transport schedule into its business-logic class by testing its runtime type. A null
 * transport gives null, and a type with no match throws TorsatraException with the transport's
 * text. Only the monthly schedule also needs the server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    internal static class ScheduleTransportConverter
    {
        /// <summary>
        /// The server argument is passed on only to BLMonthlySchedule.
        /// </summary>
        public static BLBaseSchedule GetSchedule(TBaseSchedule transport, IServer server)
        {
            if (transport == null)
            {
                return null;
            }

            if (transport is TOnceSchedule)
            {
                return new BLOnceSchedule((TOnceSchedule)transport);
            }
            if (transport is THourlySchedule)
            {
                return new BLHourlySchedule((THourlySchedule)transport);
            }
            if (transport is TDailySchedule)
            {
                return new BLDailySchedule((TDailySchedule)transport);
            }
            if (transport is TWeeklySchedule)
            {
                return new BLWeeklySchedule((TWeeklySchedule)transport);
            }
            if (transport is TMonthlySchedule)
            {
                return new BLMonthlySchedule((TMonthlySchedule)transport, server);
            }
            // Reached when the transport is none of the five supported schedule types.
            throw new TorsatraException("Unsupported type: " + transport);
        }
    }
}
