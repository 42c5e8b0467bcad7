/*
 * Input for a compulsory cashout of one player: amount, comment and comment to user, deposits and
 * cashout means.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetPlayerCompulsoryCashoutArgs : TBaseTransportObject
    {
        public TMoney amount;
        public string comment;
        public string commentToUser;
        public TDepositForCashout[] deposits;
        public TCashoutMean[] means;
        public TGuid playerId;
    }
}
