/*
 * Flagged poker hand: board and pot figures, what the hero needed to call and lost, the percentage
 * of stack lost, equity as TDecimal, hand and session ids, table identity and attributes, and hero
 * and winner details.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSuspiciousPokerHand: TIdentifiableTransportObject
    {
        public TMoney bets;
        public string boardCards;
        public TDecimal equity;
        public Nullable<DateTime> finishDate;
        public string gameName;
        public TGuid gameSessionId;
        public TGuid handId;
        public long handNumber;
        public TSuspiciousPokerHandGamerInfo hero;
        public TMoney highStake;
        public TMoney loss;
        public TMoney lossToWinner;
        public TMoney lowStake;
        public TMoney needToCall;
        public TDecimal needToCallPercent;
        public TGuid[] playerHandAttributes;
        public int players;
        public TMoney pot;
        public TMoney rake;
        public int seats;
        public TMoney stack;
        public TDecimal stackLostPercent;
        public Nullable<DateTime> startDate;
        public TGuid[] tableAttributes;
        public TGuid tableId;
        public string tableName;
        public bool tableSettingActive;
        public TGuid tableSettingsId;
        /// <summary>
        /// Hero and winner use TSuspiciousPokerHandGamerInfo, which adds cards and position to the
        /// session gamer info.
        /// </summary>
        public TSuspiciousPokerHandGamerInfo winner;
        public int winnersCount;
    }
}
