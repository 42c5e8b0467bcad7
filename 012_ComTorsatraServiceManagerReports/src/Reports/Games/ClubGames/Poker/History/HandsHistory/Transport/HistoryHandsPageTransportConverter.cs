/*
 * Turns a transport page of hands into a HistoryHandsPage by building each hand with
 * HistoryHand.Create against the same server, and carrying the page's offset and result count over
 * unchanged.
 */
using System.Linq;

using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Transport
{
    internal class HistoryHandsPageTransportConverter
    {
        public HistoryHandsPageTransportConverter(THistoryHandsPage page, IServer server)
        {
            // ToList builds every hand now rather than leaving a deferred query, and an empty
            // hands list gives an empty page.
            var hands = page.hands.Select(hand => HistoryHand.Create(hand, server)).ToList();

            Page = new HistoryHandsPage(hands, page.offset, page.resultCount);
        }

        public HistoryHandsPage Page { get; }
    }
}
