/*
 * Data gathered for a player status change: black list records, open cashouts, referrer name and
 * type, revenue, reactivation date, and the count and description of waiting and locked bonuses.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerForChangeStatus : TIdentifiableTransportObject
    {
        public TBlackListRecord[] blackListRecords;
        public TOpenCashoutInfo[] openCashouts;
        public DateTime? reactivationDate;
        public string referrerName;
        public TGuid referrerType;
        public TMoney revenue;
        public TGuid status;
        public int waitingAndLockedBonusesCount;
        public string waitingAndLockedBonusesDescription;
    }
}
