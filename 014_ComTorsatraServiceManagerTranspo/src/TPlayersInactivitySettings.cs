/*
 * Inactivity rules: each action, decreasing or resetting the comp points balance, locking the
 * account, or sending a notice, has an int day value and an email template id, and the two balance
 * actions also carry a TMoney amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayersInactivitySettings : TBaseTransportObject
    {
        public TMoney decreaseCpBalanceAmount;
        public int decreaseCpBalanceDaysPeriod;
        public TGuid decreaseCpBalanceEmailTemplateId;
        public int lockAccountDaysLimit;
        public TGuid lockAccountEmailTemplateId;
        public TMoney resetCpBalanceAmount;
        public int resetCpBalanceDaysLimit;
        public TGuid resetCpBalanceEmailTemplateId;
        public int sendNotificationDaysLimit;
        public TGuid sendNotificationEmailTemplateId;
    }
}
