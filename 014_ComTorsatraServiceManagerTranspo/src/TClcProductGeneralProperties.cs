/*
 * Product properties variant that adds a single amount.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClcProductGeneralProperties : TProductGeneralProperties
    {
        public TDecimal amount;
    }

}
