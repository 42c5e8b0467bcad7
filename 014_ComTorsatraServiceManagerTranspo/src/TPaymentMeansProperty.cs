/*
 * Identifiable property that carries a single string value.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentMeansProperty : TIdentifiableTransportObject
    {
        public string? value;
    }

}
