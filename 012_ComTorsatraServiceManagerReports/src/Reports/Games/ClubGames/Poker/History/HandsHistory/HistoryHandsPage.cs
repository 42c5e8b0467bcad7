/*
 * Holds one page of history hands with its offset and result count, as read-only values with no
 * logic of their own.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal class HistoryHandsPage
    {
        public HistoryHandsPage(IReadOnlyList<HistoryHand> hands, long offset, long resultCount)
        {
            Hands = hands;
            Offset = offset;
            ResultCount = resultCount;
        }
        public IReadOnlyList<HistoryHand> Hands { get; }
        public long Offset { get; }
        public long ResultCount { get; }
    }
}
