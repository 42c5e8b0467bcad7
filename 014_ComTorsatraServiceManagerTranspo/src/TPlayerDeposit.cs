/*
 * A player's deposit, adding a network name and user to TAbstractDeposit.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerDeposit : TAbstractDeposit
    {
        public string network;
        public TUser player;
    }
}
