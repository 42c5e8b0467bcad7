/*
 * A pot amount with a delta; CellsFactory checks for it before the general amount-with-delta cell.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLPotWithDeltaCell : BLAmountWithDeltaCell
    {
        public BLPotWithDeltaCell(TPotWithDeltaCell cell) : base(cell)
        {
        }
    }
}
