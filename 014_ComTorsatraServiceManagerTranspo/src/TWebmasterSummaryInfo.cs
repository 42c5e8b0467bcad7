/*
 * Summarizes one webmaster: income from players and webmasters, adjustments, cancels, chargebacks
 * and total, counts of hits, depositors and referrals overall and per period, the referrer, status
 * and nullable registration date.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmasterSummaryInfo : TIdentifiableTransportObject
    {
        public TMoney adjustments;
        public TMoney cancels;
        public TMoney chargebacks;
        public long depositors;
        public long hits;
        public TMoney incomeFromPlayers;
        public TMoney incomeFromWebmasters;
        public long referredPlayers;
        public long referredPlayersByPeriod;
        public long referredWebmasters;
        public long referredWebmastersByPeriod;
        public TWebmaster referrer;
        public DateTime? regDate;
        public TGuid status;
        public TMoney total;
        public TWebmaster webmaster;
    }
}
