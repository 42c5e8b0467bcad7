/*
 * Reads a schedule timeline response. The last start date is parsed into a NodaTime Instant, each
 * row is converted through TLConverter.GetInstant, and the starts count is copied as is.
 */
using System.Collections.Generic;
using System.Linq;
using NodaTime;
using NodaTime.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline
{
    internal class BLScheduleTimeline
    {
        public BLScheduleTimeline(TScheduleTimeline transport, IServer server)
        {
            if (transport.lastStartDate != null)
            {
                ParseResult<Instant> result = transport.lastStartDate.ParseInstant();
                // If the text is missing or does not parse, LastStartDate stays null and no
                // exception is thrown.
                if (result.Success)
                {
                    LastStartDate = result.Value;
                }
            }

            // A null rows array leaves Rows null, not empty.
            Rows = transport.rows?.Select(TLConverter.GetInstant).ToList();
            StartsCount = transport.startsCount;
        }

        public Instant? LastStartDate { get; }

        public ICollection<Instant> Rows { get; }

        public int StartsCount { get; set; }
    }
}
