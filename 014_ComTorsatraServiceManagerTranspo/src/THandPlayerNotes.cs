/*
 * Holds the same mark and text fields as TPlayerNotes plus a nickname; TPlayerNotesCell holds an
 * array of these.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class THandPlayerNotes : TBaseTransportObject
    {
        public string mark;
        public string nickname;
        public string text;
    }
}
