/*
 * Fetches an affiliate's campaigns asynchronously. The args become a TCampaignFilter through
 * CreateTransport and are sent as the only argument of GET_CAMPAIGNS, with BLAffiliateCampaignName
 * named as the result type.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns
{
	internal class AffiliateCampaignRepository : BaseRepository
	{
		public AffiliateCampaignRepository(BizLogic.IServer server) : base(server)
		{ }

		public Task<AsyncCallEventArgs> GetCampaignsAsync(
			BLAffiliateCampaignsArgs args)
		{
			return SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.GET_CAMPAIGNS,
				server, new object[]{args.CreateTransport()},
				typeof(BLAffiliateCampaignName));
		}
	}
}
