/*
 * Keeps discarded cards as a separate type; its constructor accepts any TCardsCell and adds
 * nothing.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLDiscardedCardsCell : BLCardsCell
	{
        public BLDiscardedCardsCell(TCardsCell transport) : base(transport)
        {
        }
    }
}
