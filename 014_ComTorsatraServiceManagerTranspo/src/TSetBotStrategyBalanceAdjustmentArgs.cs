/*
 * Balance adjustment for one bot strategy: an amount, a comment and the strategy id.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetBotStrategyBalanceAdjustmentArgs : TBaseTransportObject
    {
        public TMoney? amount;
        public string? comment;
        public TGuid? strategyId;
    }

}
