/*
 * Identifiable counterpart of THandHistoryDetails: two TTable objects plus the last hand history
 * as a string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMatchHistoryDetails : TIdentifiableTransportObject
    {
        public TTable detailedInfo;
        public string lastHandHistory;
        public TTable summary;
    }
}
