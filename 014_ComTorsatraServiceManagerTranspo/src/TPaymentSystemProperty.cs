/*
 * Named setting with a string value, a non-nullable value type GUID and an optional array of
 * items.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentSystemProperty : TBaseTransportObject
    {
        public string[]? items;
        public string? name;
        public string? value;
        public TGuid valueType;
    }
}
