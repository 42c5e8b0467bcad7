/*
 * One enable flag for an array of player and setting type pairs.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetPlayersEmailSettingsArgs : TBaseTransportObject
    {
        public bool enable;
        public TPlayerEmailSettingForChange[] playerEmailSettingForChanges;
    }
}
