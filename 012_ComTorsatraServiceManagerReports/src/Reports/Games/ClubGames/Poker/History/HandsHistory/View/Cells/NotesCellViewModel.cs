/*
 * Exposes a player's notes as view models, one NoteViewModel per note, each copying the note's
 * nickname, mark and text.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View.Cells
{
    internal class NotesCellViewModel : CellViewModel
    {
        public NotesCellViewModel(BLPlayerNotesCell cell) : base(cell)
        {
            // When the cell has no notes list, Notes stays null rather than becoming an empty
            // collection.
            if (cell.Notes != null)
            {
                Notes = new ObservableCollection<NoteViewModel>(cell.Notes.Select(note => new NoteViewModel(note)));
            }
        }

        public ObservableCollection<NoteViewModel> Notes { get; }

        /// <summary>
        /// The null-conditional count makes a null list give false, the same as an empty one.
        /// </summary>
        public bool HasNotes => Notes?.Count > 0;
    }

    internal class NoteViewModel : BaseViewModel
    {
        public NoteViewModel(BLHandPlayerNotes transport)
        {
            Nickname = transport.Nickname;
            Mark = transport.Mark;
            Text = transport.Text;
        }

        public string Nickname { get; }
        public string Mark { get; }
        public string Text { get; }
    }
}
