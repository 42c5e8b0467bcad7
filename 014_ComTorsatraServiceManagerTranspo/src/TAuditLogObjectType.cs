/*
 * Holds one integer code for each kind of object an audit log entry can concern. The kinds range
 * from admins, agents, clans and players to settings pages, payment systems and tournaments.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAuditLogObjectType: TBaseTransportObject
    {
        /// <summary>
        /// Every member is an instance field, not a constant, so each is 0 until assigned.
        /// </summary>
        public int ADMIN;
        public int ADMIN_ROLE;
        public int AGENT;
        public int CASHOUT_PAGE_SETTINGS;
        public int CLAN;
        public int COMP_POINTS_SETTINGS;
        public int CURRENCY_EXCHANGE_RATES;
        public int DEPOSIT_PAGE_SETTINGS;
        public int GAME_MACHINE;
        public int GAME_TABLE_SETTINGS;
        public int PAYMENT_SYSTEM;
        public int PLAYER;
        public int PLAYER_NOTIFICATION;
        public int POKER_TABLE_SETTINGS;
        public int PROMOTIONAL_CODE;
        public int SMS_PROVIDER;
        public int SYSTEN;
        public int TOURNAMENT;
        public int TOURNAMENT_SETTINGS;
        public int WALLET_SETTINGS;
        public int WEBMASTER;
    }
}
