/*
 * A player's balance, split into cash, bonus, their in-play parts and tournament money.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerBalance : TIdentifiableTransportObject
    {
        public TMoney bonus;
        public TMoney cash;
        public TMoney inPlayBonus;
        public TMoney inPlayCash;
        public TMoney tournamentMoney;
    }
}
