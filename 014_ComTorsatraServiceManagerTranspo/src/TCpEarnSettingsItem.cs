/*
 * Named comp-point earn settings entry for one game group type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCpEarnSettingsItem: TIdentifiableTransportObject
    {
        public TGuid gameGroupType;
        public string name;
    }
}
