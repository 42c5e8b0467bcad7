/*
 * Numbered round with nullable start and end dates, a result string and an array of
 * TRummyPlayerRound.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummyRound: TBaseTransportObject
    {
        public Nullable<DateTime> endDate;
        public int number;
        public TRummyPlayerRound[] players;
        public string roundResult;
        public Nullable<DateTime> startDate;
    }
}
