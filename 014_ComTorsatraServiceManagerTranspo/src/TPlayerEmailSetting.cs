/*
 * One email setting of a player: a setting type id and a bool value.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerEmailSetting : TBaseTransportObject
    {
        public bool boolValue;
        public TPlayer player;
        public TGuid settingType;
    }
}
