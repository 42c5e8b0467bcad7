/*
 * Bonus rewards filter extending TBaseFilter: id arrays for affiliates, agents, bonuses, players
 * and usages, type and status arrays, faces, a TDateRange, player login or short id, and a
 * rewardName string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPromotionsBonusRewardsFilter : TBaseFilter
	{
		public TGuid[]                   affiliateIds;
		public string                    affiliateLogin;
		public TGuid[]                   agentIds;
		public TGuid[]                   bonusGuids;
		public TDateRange                creationDate;
		public string[]                  faces;
		public TGuid[]                   playerIds;
		public TPlayerLogin              playerLogin;
		public TPlayerShortId            playerShortId;
		public TGuid[]                   promoBonusTypes;
		public TGuid[]                   promoTypes;
		public string                    rewardName;
		public TGuid[]                   statuses;
		public TGuid[]                   usageGuids;
	}
}
