/*
 * String form of the pair: one fixed string beside an array of selectable strings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatStringFilter : TBaseTransportObject
    {
        public string whenNotSelectable;
        public string[] whenSelectable;
    }
}
