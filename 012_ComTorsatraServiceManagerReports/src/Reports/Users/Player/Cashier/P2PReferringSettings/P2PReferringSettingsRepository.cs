/*
 * Wraps the service call that loads promotion payout details for the P2P referring settings.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings.Details;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
  internal class P2PReferringSettingsRepository : BaseRepository
  {
    public P2PReferringSettingsRepository(IServer server)
      : base(server)
    {
    }

    public Task<AsyncCallEventArgs> GetPayoutDetails()
    {
      // Requests payout details for the P2P type id with a null second argument and names
      // P2PReferringPayoutDetails as the expected result type; the returned task completes with
      // the call's event args and uses the server passed to the base constructor.
      return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PROMOTION_PAYOUT_DETAILS, server,
                                                 new object[]
                                                 {
                                                   Constants.PromotionPayoutDetailsTypeIds.P2P, null,
                                                 }, typeof(P2PReferringPayoutDetails));
    }
  }
}
