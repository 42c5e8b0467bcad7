/*
 * Gives wins their own amount cell type, adding nothing to BLAmountCell.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLWinCell : BLAmountCell
    {
        public BLWinCell(TWinCell cell) : base(cell)
        {
        }
    }
}
