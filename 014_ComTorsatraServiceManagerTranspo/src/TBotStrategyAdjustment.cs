/*
 * Adjustment from TBaseAdjustment tied to one bot strategy by guid and name, plus a face.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBotStrategyAdjustment : TBaseAdjustment {
        public string face;
        public TGuid strategyId;
        public string strategyName;
        
        public TBotStrategyAdjustment() {
        }
    }
}
