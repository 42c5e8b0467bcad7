/*
 * Narrows wallet-filtered poker tables by id, name, creator, owner and owner ids, game names and
 * settings ids, share types, date period, finished state, hand and match numbers, high stake
 * range, jackpot name, tags, attributes and player login, nickname or short id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTableFilter : TWalletsFilter
    {
        public TAttributeState[] attributes;
        public string creator;
        public TDateRange datePeriod;
        public bool? finished;
        public string[] gameNames;
        public TGuid[] gameTableSettingsIds;
        public long? hand;
        public TDecimalRange highStake;
        public string jackpotName;
        public TGamerLogin login;
        public long? match;
        public TGamerNickname nickname;
        public string owner;
        public TGuid[] ownerGuids;
        public TGuid[] shareTypes;
        public TGamerShortId shortId;
        public TGuid tableId;
        public string tableName;
        public string[] tags;
    }
}
