/*
 * Pairs a set of cashout limits with the current cashout amount and count, and a flag for whether
 * the limits are personal.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCashoutLimitsState : TBaseTransportObject
    {
        public TDecimal cashoutsAmount;
        public int cashoutsNumber;
        public TCashoutLimits? limits;
        public bool personalLimits;
    }

}
