/*
 * Rummy session at a table: initial and closing balance, bets, win, rake and fees as TMoney,
 * nullable start and finish dates, a hand count, and client details such as user agents and
 * referrer.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRummySession: TIdentifiableTransportObject
    {
        public TMoney bets;
        public TCaptcha captcha;
        public TMoney closingBalance;
        public TMoney compPoints;
        public Nullable<DateTime> finishDate;
        public string gameName;
        public int hands;
        public TMoney initialBalance;
        public TMoney payOff;
        public TMoney rake;
        public int scoreLimit;
        public TGuid shareType;
        public TMoney stake;
        public Nullable<DateTime> startDate;
        public TMoney tableFee;
        public TGuid tableId;
        public string tableName;
        public TMoney tableStake;
        public string uiReferrer;
        public string userAgents;
        public TMoney win;
    }
}
