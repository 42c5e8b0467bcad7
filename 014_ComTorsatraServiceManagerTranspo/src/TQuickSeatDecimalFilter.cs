/*
 * Holds a single TDecimal for the non-selectable case and a TDecimalRange for the selectable case.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatDecimalFilter : TBaseTransportObject
    {
        public TDecimal whenNotSelectable;
        public TDecimalRange whenSelectable;
    }
}
