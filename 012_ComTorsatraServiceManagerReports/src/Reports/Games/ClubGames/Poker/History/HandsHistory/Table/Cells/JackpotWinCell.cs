/*
 * A win amount cell kept apart from BLWinCell; its constructor accepts any TWinCell.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class JackpotWinCell : BLAmountCell
	{
        public JackpotWinCell(TWinCell cell) : base(cell)
        {
        }
    }
}
