/*
 * Fieldless base for bot strategy parameters, extended by TBotSlotStrategyParameters.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    
    public class TBotStrategyParameters : TBaseTransportObject {
        public TBotStrategyParameters() {
        }
    }
}
