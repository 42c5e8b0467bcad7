/*
 * Wraps a rummy hand for the shared hand-history view, passing null as the base's second argument
 * and copying the winners' nicknames straight from the transport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory
{
    internal class BLHandName : HistoryHand
    {
        public BLHandName(TRummyHand hand, IServer server) :
            base(hand, null, server)
        {
            Winners = hand.winnersNicknames;
        }
    }
}
