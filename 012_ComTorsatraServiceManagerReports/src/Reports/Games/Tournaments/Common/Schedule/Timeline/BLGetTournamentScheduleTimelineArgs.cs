/*
 * Carries the arguments of a schedule timeline request and turns them into the transport form. The
 * date is converted by TLConverterBase.GetDateTime and the schedule by its own CreateTransport.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline
{
    internal class BLGetTournamentScheduleTimelineArgs : ITransportable
    {
        private readonly int maxResults;
        private readonly BLBaseSchedule schedule;
        private readonly DateTime fromDate;

        public BLGetTournamentScheduleTimelineArgs(DateTime fromDate, BLBaseSchedule schedule, int maxResults)
        {
            this.fromDate = fromDate;
            this.schedule = schedule;
            this.maxResults = maxResults;
        }

        public object GetTransport()
        {
            return new TGetTournamentScheduleTimelineArgs
            {
                fromDate = TLConverterBase.GetDateTime(fromDate),
                schedule = (TBasePeriodicalSchedule)schedule.CreateTransport(),
                maxResults = maxResults
            };
        }
    }
}
