/*
 * Selectable payment means: its number and its property category GUIDs.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPaymentMeansSelectItem : TIdentifiableTransportObject
    {
        public string? number;
        public TGuid[]? propertyCategories;
    }

}
