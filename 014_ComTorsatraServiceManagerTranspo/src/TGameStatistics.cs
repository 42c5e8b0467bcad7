/*
 * Holds a statistics result for one game over an optional period: an array of records and the
 * onlyUsingGameParameters flag.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameStatistics : TBaseTransportObject
    {
        public string gameName;
        public bool onlyUsingGameParameters;
        public DateTime? periodFrom;
        public DateTime? periodTo;
        public TIdentifiableTransportObject[] records;
    }
}
