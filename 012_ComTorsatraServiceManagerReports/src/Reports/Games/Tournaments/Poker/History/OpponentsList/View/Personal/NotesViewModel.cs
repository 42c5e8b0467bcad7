/*
 * Holds an opponent's note as a flag, a mark and a text, each of which notifies bindings when it
 * changes. SetNotes fills all three from a notes object. A null object leaves them unchanged, so
 * HasNote stays false when no note exists.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes;
using Com.Torsatra.ServiceManager.UIComponents.WPF;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.View.Personal
{
internal class NotesViewModel : BaseViewModel
{
    private bool hasNote;
    private string noteMark;
    private string noteText;


    public bool HasNote
    {
        get => hasNote;
        set => SetPropertyValue(ref hasNote, value);
    }


    public string NoteMark
    {
        get => noteMark;
        // The mark can only be set from inside the class, through SetNotes.
        private set => SetPropertyValue(ref noteMark, value);
    }


    public string NoteText
    {
        get => noteText;
        set => SetPropertyValue(ref noteText, value);
    }


    public void SetNotes(BLPlayerNotes notes)
    {
        if (notes == null)
            return;

        HasNote = true;
        NoteMark = notes.Mark;
        NoteText = notes.Text;
    }
}}
