/*
 * Deactivation arguments plus a flag to send the player a notification.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TLockPlayersArgs : TDeactivatePlayersArgs
    {
        public bool sendPlayerNotification;
    }
}
