/*
 * Arguments to approve an agent cashout request: the request itself, comments, deposits for
 * cashout, cashout means and a rolled back amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TSetCashoutRequestApproveForAgentArgs : TBaseTransportObject {
        public string comment;
        public string commentToUser;
        public TDepositForCashout[] deposits;
        public TCashoutMean[] means;
        public TAgentCashoutRequest request;
        public TMoney rolledBack;

        public TSetCashoutRequestApproveForAgentArgs() {
        }
    }
}
