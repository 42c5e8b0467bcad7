/*
 * A player's cashout request, extending TAbstractCashoutRequest with tax and total amounts,
 * network and risk flags; the two bool? fields may be left unset.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerCashoutRequest : TAbstractCashoutRequest
    {
        public bool? largeTotalCashoutThresholdExceeded;
        public string network;
        public TUser player;
        public bool playerSuspicious;
        public bool playerSuspiciousByBlackList;
        public bool? playerTrusted;
        public TMoney taxAmount;
        public TMoney totalCashout;
    }
}
