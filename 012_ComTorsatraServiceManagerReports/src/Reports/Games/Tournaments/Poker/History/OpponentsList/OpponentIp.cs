/*
 * Immutable pairing of an IP address string with an IpLocation, both fixed by the constructor.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GeoIP;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    internal class OpponentIp
    {
        public OpponentIp(string ip, IpLocation location)
        {
            Ip = ip;
            Location = location;
        }

        public string Ip { get; }
        public IpLocation Location { get; }
    }
}
