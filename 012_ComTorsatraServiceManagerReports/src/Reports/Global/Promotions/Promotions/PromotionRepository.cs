/*
 * Server access for promotion payout data. GetPayoutDetails starts an asynchronous
 * GET_PROMOTION_PAYOUT_DETAILS call on the repository's server and asks for results as
 * PromotionPayoutDetails. The details view model then casts the returned objects to that type.
 */
#nullable disable
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Details;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions;

internal class PromotionRepository : BaseRepository
{
    public PromotionRepository(IServer server) : base(server)
    {
    }

    public Task<AsyncCallEventArgs> GetPayoutDetails(BLBaseGUID promotionId)
    {
        // Arguments are sent in order: the promotion payout-details type id, then the promotion
        // GUID.
        return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PROMOTION_PAYOUT_DETAILS, this.server,
            new object[]
            {
                Constants.PromotionPayoutDetailsTypeIds.Promotion, promotionId,
            },
            typeof(PromotionPayoutDetails));
    }
}
