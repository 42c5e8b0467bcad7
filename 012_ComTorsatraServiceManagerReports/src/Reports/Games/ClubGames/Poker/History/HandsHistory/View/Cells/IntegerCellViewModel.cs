/*
 * Copies a cell's nullable integer value; round number and net points cells build on it, and a
 * null value stays null.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    internal class IntegerCellViewModel : CellViewModel
    {
        public IntegerCellViewModel(BLIntegerCell cell):base(cell)
        {
            Value = cell.Value;
        }

        public long? Value { get; }
    }
}
