/*
 * Narrows suspicious players within a wallet by suspicion ids, statuses, login, short id, alias,
 * attributes, network names, a date range, and balance and bonus ranges.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSuspiciousPlayersFilter : TWalletFilter
    {
        public TAliasFilterValue aliasFilterValue;
        public TPlayerAttributesFilter attributes;
        public TDecimalRange balance;
        public TDecimalRange bonus;
        public TDateRange date;
        public TPlayerLogin login;
        public string[] networkNames;
        public TPlayerShortId shortId;
        public TGuid[] statuses;
        public TGuid[] suspicionsId;
    }
}
