/*
 * Cashout page method entry: a non-nullable payment system guid, logo bytes, a show flag and a
 * server enablement flag.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentSystemCashoutPagePaymentMethod : TBaseTransportObject
    {
        public bool enabledOnServer;
        public TGuid guid;
        public byte[]? logo;
        public bool show;
    }

}
