/*
 * Slot strategy parameters for bots: action timeout, integer buy-in, round count and whether rebuy
 * is allowed.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

    using Com.Torsatra.ServiceManager.TransportLayer;

    public class TBotSlotStrategyParameters : TBotStrategyParameters {
        public long actionTimeout;
        public bool allowRebuy;
        public int buyIn;
        public int roundNumber;

        public TBotSlotStrategyParameters() {
        }
    }
}
