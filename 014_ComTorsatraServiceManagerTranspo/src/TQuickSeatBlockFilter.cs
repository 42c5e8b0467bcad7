/*
 * Empty base class; the table and tournament list and wizard filters derive from it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatBlockFilter: TBaseTransportObject
    {
    }
}
