/*
 * Remote activity source that adds a game name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameSessionRemoteActivitySource : TRemoteActivitySource
    {
        public string gameName;
    }
}
