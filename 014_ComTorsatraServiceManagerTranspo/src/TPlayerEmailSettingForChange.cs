/*
 * Names the player and the setting type whose email setting changes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerEmailSettingForChange : TBaseTransportObject
    {
        public TGuid playerGuid;
        public TGuid settingType;
    }
}
