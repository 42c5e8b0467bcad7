/*
 * Integer cell with no extra behaviour; its own type lets round number cells be told apart from
 * other integer cells.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    internal class RoundNumberCellViewModel : IntegerCellViewModel
    {
        public RoundNumberCellViewModel(BLRoundNumberCell cell) : base(cell)
        {
        }
    }
}
