/*
 * Adjustment request: an amount, a comment and the guid of the target.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetGoldJackpotAdjustmentArgs: TBaseTransportObject
    {
        public TMoney amount;
        public string comment;
        public TGuid guid;
    }
}
