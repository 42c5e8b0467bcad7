/*
 * Wallet filter for player analysis by alias criteria, balance and bonus ranges, a date range,
 * login, and ids for players, statuses and suspicions.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerAnalizerFilter : TWalletFilter
    {
        public TAliasFilterValue aliasFilterValue;
        public TDecimalRange balance;
        public TDecimalRange bonus;
        public TDateRange date;
        public TPlayerLogin login;
        public TGuid[] players;
        public TGuid[] statuses;
        public TGuid[] suspicionsId;
    }
}
