/*
 * Report row pairing a player and a game name with bet and payout totals, a long game count and a
 * payouts-divided-by-bets figure.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBPAnalizerRecord : TIdentifiableTransportObject
    {
        public TMoney? bets;
        public string? game;
        public long gamesCount;
        public TMoney? payouts;
        public TDecimal payoutsDivBets;
        public TPlayer? player;
    }
}
