/*
 * Approval input for a cashout request: the request, comment and commentToUser, deposits, cashout
 * means, the rolled back amount and tax.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetCashoutRequestApproveForPlayerArgs : TBaseTransportObject
    {
        public string comment;
        public string commentToUser;
        public TDepositForCashout[] deposits;
        public TCashoutMean[] means;
        public TPlayerCashoutRequest request;
        public TMoney rolledBack;
        public TMoney tax;
    }
}
