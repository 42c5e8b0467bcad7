/*
 * Holds a selected integer payout percent beside an array of available integer values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCasinoPayoutPercent : TBaseTransportObject
    {
        public int[] availableValues;
        public int value;
    }
}
