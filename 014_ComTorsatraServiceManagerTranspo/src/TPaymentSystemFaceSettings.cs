/*
 * Payment system settings for one face: deposit and cashout enable flags and a property list.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentSystemFaceSettings : TBaseTransportObject
    {
        public bool cashoutsEnabled;
        public bool depositsEnabled;
        public string? face;
        public TPaymentSystemProperty[]? properties;
    }

}
