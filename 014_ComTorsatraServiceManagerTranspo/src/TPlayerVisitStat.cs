/*
 * A visit count as a long and the last visit date for a player.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerVisitStat : TIdentifiableTransportObject
    {
        public DateTime? lastVisit;
        public TPlayer player;
        public long visitCount;
    }
}
