/*
 * Pairs an IP string with a TIpLocation; TOpponentTournamentPlayer holds arrays of these.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOpponentIp : TBaseTransportObject
    {
        public string ip;
        public TIpLocation location;
    }
}
