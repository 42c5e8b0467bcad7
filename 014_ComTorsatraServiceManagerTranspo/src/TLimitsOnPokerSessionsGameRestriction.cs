/*
 * Poker session restriction with a loss amount and period and a cooldown period, each with what is
 * left and a finish date that can be null, plus cooldown and deleting flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TLimitsOnPokerSessionsGameRestriction : TBaseGameRestriction
    {
        public bool cooldown;
        public System.DateTime? cooldownFinishDate;
        public long? cooldownPeriod;
        public long? cooldownPeriodLeft;
        public bool deleting;
        public TMoney lossAmount;
        public TMoney lossAmountLeft;
        public System.DateTime? lossFinishDate;
        public long? lossPeriod;
        public long? lossPeriodLeft;
    }
}
