/*
 * A wasted win kept as its own amount type; its constructor accepts any TAmountCell.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal class WastedWinCell : BLAmountCell
	{
        public WastedWinCell(TAmountCell cell) : base(cell)
        {
        }
    }
}
