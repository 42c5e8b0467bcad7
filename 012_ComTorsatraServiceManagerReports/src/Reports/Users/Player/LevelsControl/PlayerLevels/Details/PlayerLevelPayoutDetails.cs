/*
 * Holds the payout details for one player level: the base promotion payout fields plus the count
 * of players and the bonus counter rows.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Details
{
   internal class PlayerLevelPayoutDetails : BasePromotionPayoutDetails
   {
      /// <summary>
      /// The constructor is protected, so other classes cannot create this with new. The type is
      /// handed to the service call in CompPointsLevelsRepository as the result type.
      /// </summary>
      protected PlayerLevelPayoutDetails(
         TPlayerLevelPayoutDetails promotionPayoutDetails, IServer server)
         : base(promotionPayoutDetails, server)
      {
         PlayersCount = promotionPayoutDetails.playersCount;
         PromoBonusCounters = GetPromoBonusCounters(promotionPayoutDetails.promoBonusCounters, server);
      }

      /// <summary>
      /// This can be null, and the view model shows null as 0.
      /// </summary>
      public long? PlayersCount { get; }

      public IReadOnlyList<PromoBonusCounterRow> PromoBonusCounters { get; }
   }
}
