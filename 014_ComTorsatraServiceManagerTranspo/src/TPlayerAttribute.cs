/*
 * One player attribute: a type id, with both a guid slot and a text slot for its value.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerAttribute : TBaseTransportObject
    {
        public TGuid guidValue;
        public string textValue;
        public TGuid type;
    }
}
