/*
 * A cards cell that also carries a combination text and dead and fantasy flags. Its cards are
 * never marked discarded, because the base always receives false.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    class CardCombinationCellViewModel : CardsCellViewModel
    {
        public CardCombinationCellViewModel(BLCardCombinationCell cell) : base(cell, false)
        {
            Combination = cell.Combination;
            Dead = cell.Dead;
            Fantasy = cell.Fantasy;
        }

        public string Combination { get; }
        public bool Dead { get; }
        public bool Fantasy { get; }
    }
}
