/*
 * Base type for deposit-page payment methods; it holds only the show flag, which is false by
 * default.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBaseDepositPagePaymentMethod : TBaseTransportObject
    {
        public bool show;
    }

}
