/*
 * Identifiable category that groups an array of TQuickSeatBlock.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TQuickSeatCategory : TIdentifiableTransportObject
    {
        public TQuickSeatBlock[] blocks;
    }
}
