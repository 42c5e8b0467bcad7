/*
 * One numbered round linked to a session by sessionId: optional start and finish dates, balance,
 * bets, payouts, jackpot fee, comp points, and gain or loss with a TDecimal percent.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerRound : TIdentifiableTransportObject
    {
        public TMoney balance;
        public TMoney bets;
        public TMoney compPoints;
        public string face;
        public DateTime? finishDate;
        public TMoney gainLoss;
        public TDecimal gainLossPercent;
        public TGameName game;
        public TMoney jackpotFee;
        public int number;
        public TMoney payouts;
        public TGamer player;
        public int? playerShortId;
        public string roomName;
        public TGuid sessionId;
        public DateTime? startDate;
    }
}
