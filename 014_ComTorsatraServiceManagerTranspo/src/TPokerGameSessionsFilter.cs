/*
 * Selects poker game sessions by player login, nickname and short id, opponent login and nickname,
 * table and settings ids, session ids, game names, hand or match number, start and finish dates,
 * high stake, rake and win/loss ranges, clients, devices and operating systems, IP, machine owner,
 * jackpot name, tags, statistics, attributes and a fraud filter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerGameSessionsFilter : TBaseFilter
    {
        public TAttributeState[] attributes;
        public TGuid[] clients;
        public string[] faces;
        public TDateRange finishDate;
        public bool? finished;
        public TFraudFilter fraudFilter;
        public string[] gameNames;
        public TGuid[] gameSessionIds;
        public TGuid[] gameTableSettingsIds;
        public long? hand;
        public TDecimalRange highStake;
        /// <summary>
        /// hud is a plain bool and always holds a value, while finished above it is nullable and
        /// can be left empty.
        /// </summary>
        public bool hud;
        public string ipAddress;
        public string jackpotName;
        public THistoryGamerLogin login;
        public TGuid[] loginDeviceIds;
        public string machineOwner;
        public TGuid[] machineOwnerGuids;
        public long? match;
        public THistoryGamerNickname nickname;
        public TGuid[] operatingSystems;
        public TGamerLogin opponentLogin;
        public TGamerNickname opponentNickname;
        public TDecimalRange rake;
        public THistoryGamerShortId shortId;
        public TDateRange startDate;
        public string[] statistics;
        public TGuid tableId;
        public string tableNameMask;
        public string[] tags;
        public TDecimalRange winLoss;
    }
}
