/*
 * Keeps only the campaign name from a TRevenueFromCampaign row; AffiliateCampaignRepository names
 * this type as its campaign query's result. transport.campaign must be non-null.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns
{
	internal class BLAffiliateCampaignName : BLBaseIdentifiableObject<TRevenueFromCampaign>
	{
		private readonly string name;

		protected BLAffiliateCampaignName(TRevenueFromCampaign transport,
			BizLogic.IServer server) : base(transport)
		{
			name = transport.campaign.name;
		}
		
		public string Name => name;
	}
}
