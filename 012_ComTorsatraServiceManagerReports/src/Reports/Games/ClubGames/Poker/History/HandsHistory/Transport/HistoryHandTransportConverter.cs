/*
 * Wraps one transport object as a HistoryHand, built once in the constructor by HistoryHand.Create
 * with the given server and exposed read-only.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Transport
{
    internal class HistoryHandTransportConverter
    {
        public HistoryHandTransportConverter(TBaseTransportObject player, IServer server)
        {
            HistoryHand = HistoryHand.Create(player, server);
        }

        public HistoryHand HistoryHand { get; }
    }
}
