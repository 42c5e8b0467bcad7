/*
 * Filter by player ids and email setting type ids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGetPlayerEmailSettingsFilter : TBaseTransportObject
    {
        public TGuid[] playerIds;
        public TGuid[] settingTypes;
    }
}
