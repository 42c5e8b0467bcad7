/*
 * Carries one affiliate id and a collection of campaign types into the TCampaignFilter that
 * AffiliateCampaignRepository sends to the server.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns
{
	internal class BLAffiliateCampaignsArgs : ITransportable<TCampaignFilter>
	{
		private readonly BLBaseGUID affiliateId;
		private readonly ICollection<BLBaseGUID> campaignTypes;
		
		public BLAffiliateCampaignsArgs(
			BLBaseGUID affiliateId,
			ICollection<BLBaseGUID> campaignTypes)
		{
			this.affiliateId = affiliateId;
			this.campaignTypes = campaignTypes;
		}

		/// <summary>
		/// Both values go through TLConverter.PrepareGUIDArray, the single affiliate id included.
		/// The date, count and revenue ranges are left at their defaults.
		/// </summary>
		public TCampaignFilter CreateTransport()
		{
			return new TCampaignFilter
			{
				campaignType = TLConverter.PrepareGUIDArray(campaignTypes),
				webmasterId = TLConverter.PrepareGUIDArray(affiliateId)
			};
		}
	}
}
