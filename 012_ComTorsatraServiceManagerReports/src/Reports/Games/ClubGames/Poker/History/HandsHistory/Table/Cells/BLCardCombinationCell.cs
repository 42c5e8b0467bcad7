/*
 * Extends the cards cell with the combination's name and the dead and fantasy flags, copied
 * unchanged from the transport cell. CellsFactory tests for it before plain cards cells.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLCardCombinationCell : BLCardsCell
	{
        public BLCardCombinationCell(TCardCombinationCell transport) : base(transport)
        {
            Combination = transport.combinationName;
            Dead = transport.dead;
            Fantasy = transport.fantasy;
        }

        public string Combination { get; }

        public bool Dead { get; }

        public bool Fantasy { get; }
    }
}
