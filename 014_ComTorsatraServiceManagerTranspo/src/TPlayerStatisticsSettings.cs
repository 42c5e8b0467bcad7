/*
 * Saved player statistics setup: name, status, step, metrics and dimension ids, a filter reference
 * with its name, the data date range and the initiator.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerStatisticsSettings : TIdentifiableTransportObject
    {
        public TDateRange collectedData;
        public TGuid[] dimensions;
        public TGuid filter;
        public string filterName;
        public TInitiator initiator;
        public TGuid metrics;
        public string name;
        public TGuid status;
        public TGuid step;
    }
}
