/*
 * An array of TRow, used as the body of a TTable.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRows: TBaseTransportObject
    {
        public TRow[] rows;
    }
}
