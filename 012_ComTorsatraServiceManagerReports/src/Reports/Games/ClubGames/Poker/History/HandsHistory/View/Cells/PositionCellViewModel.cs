/*
 * Copies a player's position text from the cell into a read-only property, with no formatting or
 * checks applied.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    internal class PositionCellViewModel : CellViewModel
    {
        public PositionCellViewModel(BLPlayerPositionCell cell) : base(cell)
        {
            Position = cell.Position;
        }

        public string Position { get; }
    }
}
