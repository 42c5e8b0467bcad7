/*
 * Totals of remote activity per player, system, activity and wallet: amount, bets, bonus bets,
 * wins, house revenue and an int counter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRemoteActivitySummary : TBaseTransportObject
    {
        public TGuid activity;
        public TMoney amount;
        public TMoney bets;
        public TMoney bonusBets;
        public int counter;
        public TMoney houseRevenue;
        public TPlayer player;
        public TRemoteSystem system;
        public TGuid wallet;
        public TMoney wins;
    }
}
