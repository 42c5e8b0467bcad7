/*
 * Base view model for the hand history cells: it copies the cell's text content, and ToString
 * returns that text.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    class CellViewModel : BaseViewModel
    {
        public CellViewModel(BLCell cell)
        {
            Content = cell.Content;
        }

        public string Content { get; }

        public override string ToString()
        {
            return Content;
        }
    }
}
