using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// Sending counts for one day; successes are split by source.
    /// </summary>
    public class TSmsProviderFaceDayStatistics
        : TBaseTransportObject
    {
        public DateTime? dayStart;

        /// <summary>
        /// Count of sms which were not sent for some reason
        /// </summary>
        public Int32 failures;

        public TSmsSourceCounter[] successes;
    }
}
