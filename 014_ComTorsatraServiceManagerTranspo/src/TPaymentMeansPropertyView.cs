/*
 * Identifiable property view that wraps one TXmlValidString value.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentMeansPropertyView : TIdentifiableTransportObject
    {
        public TXmlValidString? xmlValidString;
    }

}
