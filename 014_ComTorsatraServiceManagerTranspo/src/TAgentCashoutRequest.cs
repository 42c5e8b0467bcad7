/*
 * Cashout request tied to an agent, with a blacklist flag that is false unless set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAgentCashoutRequest : TAbstractCashoutRequest {
        public TAgentInfo agent;
        public bool blackList;

        public TAgentCashoutRequest() {
        }
    }
}
