/*
 * Aggregates one campaign's results: deposit and referral counts as long, regsPerHits as double,
 * and money totals split into player and webmaster revenue. regsPerHits is stored, not derived, so
 * it is not recomputed from hits and referral counts here.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenueFromCampaign : TIdentifiableTransportObject
    {
        public TMoney averageDeposit;
        public TCampaign campaign;
        public long depositors;
        public long depositsCount;
        public TMoney depositsSum;
        public long hits;
        public long referredPlayers;
        public long referredWebmasters;
        public double regsPerHits;
        public TMoney revenueFromPlayers;
        public TMoney revenueFromWebmasters;
        public TMoney totalRevenue;
    }
}
