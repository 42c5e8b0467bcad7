/*
 * Wraps another TCell with horizontal and vertical span counts.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSpanCell: TCell
    {
        public TCell data;
        public int horizontal;
        public int vertical;
    }
}
