/*
 * Per-player snapshot of balance, bonus, locked bonus and remaining bet, each held as TMoney.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAccLockedBonusInfo : TIdentifiableTransportObject
    {
        public TMoney balance;

        public TMoney bonus;

        public TMoney lockedBonus;

        public TPlayer player;

        public TMoney remainingBet;
    }
}
