/*
 * Cell that carries an array of THandPlayerNotes, each tied to a nickname.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotesCell : TCell
    {
        public THandPlayerNotes[] notes;
    }
}
