/*
 * Adds nothing to TDeactivatePlayersArgs and only gives it a distinct type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRestrictPlayersArgs : TDeactivatePlayersArgs
    {
    }
}
