/*
 * Aggregates webmaster statistics: money totals for deposits, chargebacks, adjustments and revenue
 * split by CPA, revenue share and sub-affiliate, plus long counts of deposits, referrals,
 * webmasters and unique hits. netRevenue and totalRevenue are stored values; no code here derives
 * them from the other fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWebmasterStatistics : TIdentifiableTransportObject
    {
        public TMoney cancelledPayments;
        public TMoney chargebacksFromPlayers;
        public TMoney chargebacksOnCPA;
        public TMoney chargebacksOnRevenueShare;
        public TMoney depositsAmount;
        public long depositsCount;
        public TMoney netRevenue;
        public long referredPlayers;
        public long referredWebmasters;
        public TMoney revenueAdjustments;
        public TMoney revenueFromPlayers;
        public TMoney revenueFromWebmasters;
        public TMoney revenueOnCPA;
        public TMoney revenueOnRevenueShare;
        public TMoney revenueOnSubAffiliate;
        public TMoney totalRevenue;
        public long totalWebmastersNumber;
        public long uniqueHits;
    }
}
