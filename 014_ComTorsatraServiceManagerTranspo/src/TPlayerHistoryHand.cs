/*
 * One gamer's part in a hand: it embeds the shared THistoryHand and adds the gamer's position,
 * pocket cards, combinations, initial stack, bet, win, net, all-in cashout and session TGuid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerHistoryHand : TIdentifiableTransportObject
    {
        public TMoney allInCashout;
        public TMoney bet;
        public THandHistoryCombination[] combinations;
        public TGuid gameSessionId;
        public TGamer gamer;
        public THistoryHand hand;
        public TMoney initialStack;
        public TMoney net;
        public TGuid playerPosition;
        public string pocketCards;
        public TMoney win;
    }
}
