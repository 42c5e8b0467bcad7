/*
 * Deposit page payment method subclass that adds no fields.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TLastUsedDepositPagePaymentMethod : TBaseDepositPagePaymentMethod
    {
    }

}
