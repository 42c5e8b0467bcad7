/*
 * Wraps the list of permission settings to store.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetPlayerPermissionsArgs : TBaseTransportObject
    {
        public TPlayerPermissionSettings[] settingsList;
    }
}
