/*
 * Flagged poker game session: stakes and money outcomes as TMoney, play-style ratios such as vpip,
 * pfr and foldAfterR as TDecimal, a Double graph array, table identity and tags, and gamer details
 * for the hero and the winner.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSuspiciousPokerGameSession: TIdentifiableTransportObject
    {
        public TMoney buyIn;
        /// <summary>
        /// A long; TSuspiciousPokerGameSessionFilter bounds it with a TLongRange.
        /// </summary>
        public long elapsedTime;
        public Nullable<DateTime> finishDate;
        public TDecimal foldAfterR;
        public string gameName;
        public Double[] graph;
        public int hands;
        public TSuspiciousPokerGameSessionGamerInfo hero;
        public TMoney highStake;
        public TMoney loss;
        public TDecimal lossPercent;
        public TMoney lowStake;
        public int maxPlayers;
        public TMoney payout;
        public TDecimal pfr;
        public TMoney rake;
        public TDecimal rakedHands;
        public int seats;
        public Nullable<DateTime> startDate;
        public TGuid[] tableAttributes;
        public TGuid tableId;
        public string tableName;
        public bool tableSettingActive;
        public TGuid tableSettingsId;
        public string[] tableTags;
        public TDecimal vpip;
        public TSuspiciousPokerGameSessionGamerInfo winner;
        public int winnersCount;
        public TMoney won;
        public TDecimal wonPercent;
    }
}
