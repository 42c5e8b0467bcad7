/*
 * Holds integer codes for the kinds of bonus setting. These cover flat or deposit-percentage
 * amounts, prize pools, random or offline prizes, tickets, inclusion in or exclusion from a group,
 * and comp-point level upgrades.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBonusSettingTypes: TBaseTransportObject
    {
        public int EXCLUDE_FROM_GROUP;
        public int FLAT_AMOUNT;
        public int FLAT_AMOUNT_PROPORTIONAL_TO_LBP;
        public int INCLUDE_TO_GROUP;
        public int OFFLINE_PRIZE;
        public int PERCENT_OF_DEPOSIT;
        public int PRIZE_POOL_EQUALLY;
        public int PRIZE_POOL_PROPORTIONAL_TO_LBP;
        public int RANDOM_PRIZE;
        public int TICKET_TO_SETTING;
        public int TICKET_TO_TOURNAMENT;
        public int UPGRADE_CP_LEVEL;
    }
}
