/*
 * Extends the session gamer info with per-hand data: client and operating system ids,
 * combinations, net, a new-player flag, pocket cards and position.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSuspiciousPokerHandGamerInfo: TSuspiciousPokerGameSessionGamerInfo
    {
        public TGuid[] clients;
        public THandHistoryCombination[] combinations;
        public TMoney net;
        public bool newPlayer;
        public TGuid[] operatingSystems;
        public string pocketCards;
        public string position;
    }
}
