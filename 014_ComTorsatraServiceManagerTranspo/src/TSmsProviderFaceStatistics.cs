/*
 * Collects one face's per-day SMS statistics and its list of sending errors.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSmsProviderFaceStatistics
        : TBaseTransportObject
    {
        public TSmsProviderFaceDayStatistics[] dayStatistics;

        public TSmsProviderError[] errors;

        public string face;
    }
}
