/*
 * Four verification flags, for address, email, phone and ssn; each is false by default.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDataVerification : TBaseTransportObject
    {
        public bool address;
        public bool email;
        public bool phone;
        public bool ssn;
    }
}
