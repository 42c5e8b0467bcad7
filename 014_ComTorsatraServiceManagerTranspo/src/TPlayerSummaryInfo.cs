/*
 * Aggregated view of one player: balances split into cash, bonus and in-play parts, totals for
 * deposits, withdrawals, tickets and agent transfers, status and verification flags, group
 * memberships, level, referral and registration data. It also embeds the TPlayer record as player,
 * so reactivationDate appears both here and inside that object, and trust here sits beside trusted
 * there.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerSummaryInfo : TIdentifiableTransportObject
    {
        public bool addressVerified;
        public TPublicUserInfo affiliate;
        public TMoney balance;
        public TBirthday birthday;
        public TMoney bonus;
        public TMoney cash;
        public bool chatAllowed;
        /// <summary>
        /// Two separate protection settings are kept: this one for chinese poker and
        /// disconnectionProtectionSetting below for the other games.
        /// </summary>
        public TPlayerDisconnectionProtectionSetting chinesePokerDisconnectionProtectionSetting;
        public string[] clans;
        public TMoney compPoints;
        public TGuid country;
        public TCustomFieldValue[] customFieldValues;
        public bool declineDeposits;
        public TMoney deposits;
        public TPlayerDisconnectionProtectionSetting disconnectionProtectionSetting;
        public TMoney gameBonus;
        public long gameCount;
        public bool hud;
        public TMoney inPlayBonus;
        public TMoney inPlayCash;
        public TMoney inPlayGameBonus;
        public string ipAddress;
        public string lastIp;
        public DateTime? lastLobbyEntryDate;
        public DateTime? lastVisitDate;
        public TPlayerLevelInfo levelInfo;
        public TMoney liveTicketsCost;
        /// <summary>
        /// Membership is split over three arrays, permanently excluded, permanently included and
        /// simply included; each is null when not assigned.
        /// </summary>
        public TPlayerGroupName[] permanentlyExcludedFromGroups;
        public TPlayerGroupName[] permanentlyIncludedInGroups;
        public string phone;
        public bool phoneVerified;
        public TPlayer player;
        public DateTime? reactivationDate;
        public bool receiveNews;
        public TPublicPlayerInfo referredBy;
        public DateTime? regDate;
        /// <summary>
        /// The registration promo code's id and name are kept as two separate fields.
        /// </summary>
        public TGuid registrationPromoCodeId;
        public string registrationPromoCodeName;
        public bool restricted;
        public TPlayerGroupName[] simplyIncludedInGroups;
        public TGuid status;
        public bool storedDoc;
        public bool suspicious;
        public bool suspiciousByBlackList;
        public TMoney ticketsCost;
        public TMoney tmTicketsCost;
        /// <summary>
        /// Uses TPocketMoney, not TMoney like the other money fields here.
        /// </summary>
        public TPocketMoney tournamentMoney;
        public TMoney transfersFromAgents;
        public TMoney transfersToAgents;
        public bool trust;
        public TGuid wallet;
        public TMoney withdrawals;
    }
}
