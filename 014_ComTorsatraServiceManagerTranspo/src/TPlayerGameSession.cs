/*
 * One player's session in a game room: start and end dates, balances, bets, payouts, jackpot fee
 * and payout, comp points, a game count and a whole-number gain or loss percent, and arrays of
 * clients, IP addresses, login device ids and operating systems.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerGameSession : TIdentifiableTransportObject
    {
        public bool archived;
        public TGuid availabilityType;
        public TMoney bets;
        public TMoney buyIn;
        public TGuid[] clients;
        public TMoney closingBalance;
        public string comment;
        public TMoney compPoints;
        public DateTime? endDate;
        public string face;
        public TMoney gainLossAmount;
        public long gainLossPercent;
        public TGameName game;
        public long gameCount;
        public TMoney initialBalance;
        public string[] ipAddresses;
        public TMoney jackpotFee;
        public TMoney jackpotPayout;
        public string[] loginDeviceIds;
        public TGuid[] operatingSystems;
        public TMoney payouts;
        public TGamer player;
        /// <summary>
        /// Kept apart from player.shortId; nothing in this class ties the two values together.
        /// </summary>
        public int? playerShortId;
        public string roomName;
        public DateTime? startDate;
        public TGuid wallet;
    }
}
