/*
 * Filter for table-list blocks; it uses plain ranges and arrays, unlike the selectable filter
 * objects of the wizard variant.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatTableListFilter : TQuickSeatBlockFilter
    {
        public TAttributeState[] attributes;
        public string[] game;
        public TIntRange seats;
        public TDecimalRange stakes;
        public string tag;
    }
}
