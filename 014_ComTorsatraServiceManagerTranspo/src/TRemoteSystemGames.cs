/*
 * Names a remote system and lists its remote games.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRemoteSystemGames : TIdentifiableTransportObject
    {
        public TRemoteGame[] games;
        public string name;
    }
}
