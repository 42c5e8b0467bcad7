/*
 * Per-player part of TOpponentTournament: TMoney fee, contribution, prize and net, arrays of
 * places, statuses, clients, operating systems and IPs, and the public player info.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOpponentTournamentPlayer : TIdentifiableTransportObject
    {
        public TGuid[] clients;
        public TMoney contribution;
        public TMoney fee;
        public TOpponentIp[] ips;
        public TMoney net;
        public TGuid[] operatingSystems;
        public int[] places;
        public TPublicPlayerInfo player;
        public TMoney prize;
        public TGuid[] statuses;
    }
}
