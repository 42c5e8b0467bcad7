/*
 * One allowed coded value for an attribute, with a code, an importance, and full and short names.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerCodifiedAttributeValue : TBaseTransportObject
    {
        public TGuid code;
        public TGuid importance;
        public string name;
        public string shortName;
    }
}
