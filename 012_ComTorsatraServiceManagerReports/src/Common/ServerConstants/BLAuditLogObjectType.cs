/*
 * Maps the audit log object type ids carried by a TAuditLogObjectType transport object into
 * BLBaseGUID values, one property for each kind of audited object, such as admins, agents,
 * players, tournaments, payment systems and page settings. Each value is created in the
 * constructor with 0 as the first BLBaseGUID argument and does not change afterward. An instance
 * therefore reflects the ids of the transport object it was built from.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLAuditLogObjectType
    {
        public BLAuditLogObjectType(TAuditLogObjectType transport)
        {
            Admin = new BLBaseGUID(0, transport.ADMIN);
            Agent = new BLBaseGUID(0, transport.AGENT);
            CompPointsSettings = new BLBaseGUID(0, transport.COMP_POINTS_SETTINGS);
            CurrencyExchangeRates = new BLBaseGUID(0, transport.CURRENCY_EXCHANGE_RATES);
            Player = new BLBaseGUID(0, transport.PLAYER);
            // System is filled from the transport member named SYSTEN, and the name here must
            // match that member for the code to compile.
            System = new BLBaseGUID(0, transport.SYSTEN);
            Tournament = new BLBaseGUID(0, transport.TOURNAMENT);
            TournamentSettings = new BLBaseGUID(0, transport.TOURNAMENT_SETTINGS);
            PlayerNotification = new BLBaseGUID(0, transport.PLAYER_NOTIFICATION);
            WalletSettings = new BLBaseGUID(0, transport.WALLET_SETTINGS);
            Webmaster = new BLBaseGUID(0, transport.WEBMASTER);
            Clan = new BLBaseGUID(0, transport.CLAN);
            PokerTableSettings = new BLBaseGUID(0, transport.POKER_TABLE_SETTINGS);
            GameMachine = new BLBaseGUID(0, transport.GAME_MACHINE);
            DepositPageSettings = new BLBaseGUID(0, transport.DEPOSIT_PAGE_SETTINGS);
            PaymentSystem = new BLBaseGUID(0, transport.PAYMENT_SYSTEM);
            CashoutPageSettings = new BLBaseGUID(0, transport.CASHOUT_PAGE_SETTINGS);
        }

        /// <summary>
        /// These are get-only auto-properties, so only the constructor can assign them.
        /// </summary>
        public BLBaseGUID Admin { get; }
        public BLBaseGUID Agent { get; }
        public BLBaseGUID CompPointsSettings { get; }
        public BLBaseGUID CurrencyExchangeRates { get; }
        public BLBaseGUID Player { get; }
        public BLBaseGUID System { get; }
        public BLBaseGUID Tournament { get; }
        public BLBaseGUID TournamentSettings { get; }
        public BLBaseGUID PlayerNotification { get; }
        public BLBaseGUID WalletSettings { get; }
        public BLBaseGUID Webmaster { get; }
        public BLBaseGUID Clan { get; }
        public BLBaseGUID PokerTableSettings { get; }
        public BLBaseGUID GameMachine { get; }
        public BLBaseGUID DepositPageSettings { get; }
        public BLBaseGUID PaymentSystem { get; }
        public BLBaseGUID CashoutPageSettings { get; }
    }
}
