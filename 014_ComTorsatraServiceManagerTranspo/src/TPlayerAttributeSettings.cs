/*
 * Settings for one attribute type: its importance id and the array of coded values it allows.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerAttributeSettings : TBaseTransportObject
    {
        public TGuid attributeImportance;
        public TGuid attributeType;
        public TPlayerCodifiedAttributeValue[] possibleValues;
    }
}
