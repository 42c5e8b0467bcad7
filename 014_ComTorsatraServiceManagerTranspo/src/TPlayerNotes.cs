/*
 * Holds a mark string and note text; TOpponentStatistics uses one instance for each direction.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerNotes : TBaseTransportObject
    {
        public string mark;
        public string text;
    }
}
