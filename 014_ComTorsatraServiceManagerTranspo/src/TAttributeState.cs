/*
 * Holds an attribute id together with a three-state enabled flag: true, false or null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAttributeState : TBaseTransportObject
    {
        public TGuid attribute;
        public bool? enabled;
    }
}
