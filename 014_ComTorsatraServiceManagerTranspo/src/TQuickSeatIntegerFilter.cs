/*
 * Integer form of the same pair; whenNotSelectable is nullable, so it can be absent.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatIntegerFilter : TBaseTransportObject
    {
        public int? whenNotSelectable;
        public TIntRange whenSelectable;
    }
}
