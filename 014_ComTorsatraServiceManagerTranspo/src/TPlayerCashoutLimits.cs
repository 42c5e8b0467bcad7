/*
 * Player cashout limits that also hold the common limits next to them.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerCashoutLimits : TCashoutLimits
    {
        public TCashoutLimits? commonLimits;
    }
}
