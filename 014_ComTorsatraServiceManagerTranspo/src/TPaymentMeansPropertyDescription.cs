/*
 * Describes one property: its label, category and type GUIDs, and its validation constraints.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentMeansPropertyDescription : TIdentifiableTransportObject
    {
        public TPaymentMeansPropertyConstraints? constraints;
        public string? label;
        public TGuid? propertyCategory;
        public TGuid? propertyType;
    }
}
