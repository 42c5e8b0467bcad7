/*
 * View model for a comp points cell that copies the cell's decimal amount into a read-only
 * property for display.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    internal class CompPointsCellViewModel : CellViewModel
    {
        public CompPointsCellViewModel(BLCompPointsCell cell) : base(cell)
        {
            Amount = cell.Amount;
        }

        public decimal Amount { get; }
    }
}
