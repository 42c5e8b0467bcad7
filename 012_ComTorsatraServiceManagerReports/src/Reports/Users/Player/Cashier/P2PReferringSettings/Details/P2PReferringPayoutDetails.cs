/*
 * Wraps a transport-level P2P referring payout record as a report object, adding the referred
 * players count and promo bonus counter rows on top of what BasePromotionPayoutDetails takes from
 * the same record.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings.Details
{
    internal class P2PReferringPayoutDetails : BasePromotionPayoutDetails
    {
        protected P2PReferringPayoutDetails(TP2PReferringPayoutDetails promotionPayoutDetails, IServer server) : base(promotionPayoutDetails, server)
        {
            // Kept nullable here; the view model turns a missing count into 0.
            PlayersCount = promotionPayoutDetails.playersCount;
            PromoBonusCounters = GetPromoBonusCounters(promotionPayoutDetails.promoBonusCounters, server);
        }

        public long? PlayersCount { get; }

        public IReadOnlyList<PromoBonusCounterRow> PromoBonusCounters { get; }
    }
}
