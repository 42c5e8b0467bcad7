/*
 * Aggregate of open cashouts: a total amount and their int count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TOpenCashoutInfo : TBaseTransportObject
    {
        public TMoney amount;
        public int count;
    }
}
