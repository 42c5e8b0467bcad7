/*
 * Narrows wallet-filtered poker table groups by name, setting id, activity, game names, share
 * types, date period, high stake range, jackpot name, tags and attributes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTableGroupFilter : TWalletsFilter
    {
        public bool? activity;
        public TAttributeState[] attributes;
        public TDateRange datePeriod;
        public string[] gameNames;
        public TDecimalRange highStake;
        public string jackpotName;
        public string name;
        public TGuid settingId;
        public TGuid[] shareTypes;
        public string[] tags;
    }
}
