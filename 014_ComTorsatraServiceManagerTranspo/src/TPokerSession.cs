/*
 * One player's poker session as a flat record: start and finish dates, elapsedTimeMillis as a
 * long, hands and seats, stakes and ante, money figures such as buy-in, bets, win, rake, jackpot
 * fee and payout, opening and closing balances, and client data such as IP addresses, devices,
 * operating systems and user agents.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerSession : TIdentifiableTransportObject
    {
        public TMoney allInCashout;
        public TMoney ante;
        public bool archived;
        public TGuid[] attributes;
        public TBanInfo banInfo;
        public TMoney bets;
        public TMoney bootAmount;
        public TMoney buyIn;
        public TMoney cap;
        public TCaptcha captcha;
        /// <summary>
        /// clan is a TInitiator, the same type TPokerTable uses for creator, owner and closer.
        /// </summary>
        public TInitiator clan;
        public TGuid[] clients;
        public TMoney closingBalance;
        public TMoney compPoints;
        public long elapsedTimeMillis;
        public TGuid fantasyType;
        public DateTime? finishDate;
        public string gameName;
        public int hands;
        public TMoney highStake;
        public bool hud;
        public TMoney initialBalance;
        public string[] ipAddresses;
        public TMoney jackpotFee;
        public string jackpotName;
        public TMoney jackpotPayout;
        public string[] loginDeviceIds;
        public TMoney lowStake;
        public TMoney net;
        public TGuid[] operatingSystems;
        public TMoney payOff;
        public TMoney pointScore;
        public TMoney rake;
        public int seats;
        public TGuid shareType;
        public DateTime? startDate;
        /// <summary>
        /// Statistics for the session come as one nested TSessionStatisticsList rather than as flat
        /// rate fields.
        /// </summary>
        public TSessionStatisticsList statisticsList;
        public TGuid tableId;
        public string tableName;
        public bool tableSettingActive;
        public TGuid tableSettingsId;
        public string[] tags;
        public TGuid[] thirdPartySoft;
        public string uiReferrer;
        public TUser user;
        /// <summary>
        /// userAgents is a single string, while ipAddresses and loginDeviceIds are arrays.
        /// </summary>
        public string userAgents;
        public TMoney win;
        public TMoney winLoss;
    }
}
