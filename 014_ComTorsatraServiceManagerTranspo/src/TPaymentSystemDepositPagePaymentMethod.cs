/*
 * Deposit page method for one payment system; it adds a guid, logo bytes and a server enablement
 * flag.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentSystemDepositPagePaymentMethod : TBaseDepositPagePaymentMethod
    {
        public bool enabledOnServer;
        public TGuid? guid;
        public byte[]? logo;
    }

}
