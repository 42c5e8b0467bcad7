/*
 * Arguments for a compulsory cashout for one agent: amount, admin and user comments, deposits for
 * cashout and cashout means.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TSetAgentCompulsoryCashoutArgs : TBaseTransportObject {
        public TGuid agentId;
        public TMoney amount;
        public string comment;
        public string commentToUser;
        public TDepositForCashout[] deposits;
        public TCashoutMean[] means;

        public TSetAgentCompulsoryCashoutArgs() {
        }
    }
}
