/*
 * Exposes the three automatic-action values of a TRandomPrizeAutomaticActions transport as
 * BLBaseGUID ids. Each is created once in the constructor with a leading 0 argument and kept in a
 * get-only property.
 */
using LiveTransport = Com.Torsatra.ServiceManager.TransportLayer.TRandomPrizeAutomaticActions;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class RandomPrizeAutomaticActionIds
    {
        public RandomPrizeAutomaticActionIds(LiveTransport transport)
        {
            Cancel = new BLBaseGUID(0, transport.CANCEL);
            Nothing = new BLBaseGUID(0, transport.NOTHING);
            Unseal = new BLBaseGUID(0, transport.UNSEAL);
        }

        public BLBaseGUID Cancel { get; }
        public BLBaseGUID Nothing { get; }
        public BLBaseGUID Unseal { get; }
    }
}
