/*
 * One table row as an array of TCell; TRows and TTable build on it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRow: TBaseTransportObject
    {
        public TCell[] cells;
    }
}
