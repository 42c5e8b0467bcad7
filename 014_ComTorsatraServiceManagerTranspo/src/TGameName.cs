/*
 * Holds a game name and a table name, with identity inherited from TIdentifiableTransportObject;
 * TGamePlayer and other types here embed it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameName : TIdentifiableTransportObject
    {
        public string gameName;
        public string tableName;
    }
}
