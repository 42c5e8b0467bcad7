/*
 * Holds a game TGuid, its name, a TMoney buy-in and an array of attribute strings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOpponentFavoriteGame : TIdentifiableTransportObject
    {
        public string[] attributes;
        public TMoney buyIn;
        public TGuid gameId;
        public string name;
    }
}
