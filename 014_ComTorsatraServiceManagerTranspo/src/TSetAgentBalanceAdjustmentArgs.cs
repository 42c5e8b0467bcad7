/*
 * Arguments to apply one adjustment amount with a comment to the agents whose guids are listed.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TSetAgentBalanceAdjustmentArgs : TBaseTransportObject {
        public TMoney adjustment;
        public string comment;
        public TGuid[] ids;

        public TSetAgentBalanceAdjustmentArgs() {
        }
    }
}
