/*
 * Exposes a space-separated card string as a list of card codes, together with a discarded flag.
 */
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    class CardsCellViewModel : CellViewModel
    {
        public CardsCellViewModel(BLCardsCell cell, bool discarded) : base(cell)
        {
            // A null string leaves Cards null. "As Kd" becomes two entries, and doubled spaces
            // produce empty entries.
            if (cell.Cards != null)
                Cards = new ObservableCollection<string>(cell.Cards.Split(' '));
            Discarded = discarded;
        }

        public ObservableCollection<string> Cards { get; }
        public bool Discarded { get; }
    }
}
