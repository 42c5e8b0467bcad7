/*
 * Fetches the payout details of one player level with a single server call. The request carries
 * the level-benefit payout type id and the level id, and names PlayerLevelPayoutDetails as the
 * type for the result objects.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Details;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
   internal class CompPointsLevelsRepository : BaseRepository
   {
      public CompPointsLevelsRepository(IServer server) : base(server)
      {
      }

      public Task<AsyncCallEventArgs> GetPayoutDetails(BLBaseGUID playerLevelId)
      {
         // The argument order is fixed: the payout-type id comes first and the level id second.
         // The returned task is awaited by the view model's LoadAsync.
         return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PROMOTION_PAYOUT_DETAILS, server,
            new object[]
            {
               Constants.PromotionPayoutDetailsTypeIds.LevelBenefit,
               playerLevelId,
            },
            typeof(PlayerLevelPayoutDetails));
      }
   }
}
