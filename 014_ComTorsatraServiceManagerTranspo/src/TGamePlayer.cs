/*
 * Sums up one player's results in one game: TMoney bets, payout and gain or loss, a count, and a
 * whole-number percent.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGamePlayer : TIdentifiableTransportObject
    {
        public TMoney bets;
        public long count;
        public TMoney gainLossAmount;
        /// <summary>
        /// This percent is a long, so it has no fractional part, unlike the TDecimal percent fields
        /// elsewhere in this layer.
        /// </summary>
        public long gainLossPercent;
        public TGameName game;
        public TMoney payout;
        public TGamer player;
    }
}
