/*
 * Wraps an array of TRemoteSystemGames, the same element type as TGamesConfig.remoteSystemGames.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TExternalRemoteSystemGames : TBaseTransportObject
    {
        public TRemoteSystemGames[] externalGames;

    }
}
