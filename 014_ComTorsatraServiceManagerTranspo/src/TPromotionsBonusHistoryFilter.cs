/*
 * Bonus history filter extending TBaseFilter, narrowing by id arrays for affiliates, agents,
 * bonuses and players, by type and record type arrays, faces, initiators, a TDateRange and player
 * login or short id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPromotionsBonusHistoryFilter : TBaseFilter
	{
		public TGuid[]                   affiliateIds;
		public string                    affiliateLogin;
		public TGuid[]                   agentIds;
		public TGuid[]                   bonusGuids;
		public TGuid[]                   bonusTypes;
		/// <summary>
		/// creationDate is a TDateRange, so a range is passed as one object.
		/// </summary>
		public TDateRange                creationDate;
		public string[]                  faces;
		public TInitiatorFilter[]        initiators;
		public TGuid[]                   playerIds;
		public TPlayerLogin              playerLogin;
		public TPlayerShortId            playerShortId;
		public TGuid[]                   promoTypes;
		public TGuid[]                   recordTypes;
	}
}
