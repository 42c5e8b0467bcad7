/*
 * Cashout limits for one wallet type: minimum and maximum single amount, and an amount cap and a
 * count cap over a window of periodHours.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCashoutLimits : TIdentifiableTransportObject
    {
        public TDecimal maxAmountForPeriod;
        public int maxNumberForPeriod;
        public TDecimal maxSingle;
        public TDecimal minSingle;
        public int periodHours;
        public TGuid? walletType;
    }
}
