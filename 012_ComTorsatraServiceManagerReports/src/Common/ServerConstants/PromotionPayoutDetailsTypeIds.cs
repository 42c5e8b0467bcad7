/*
 * Wraps the five promotion payout details type identifiers of a TPromotionPayoutDetailsType as
 * read-only BLBaseGUID properties, built in the constructor. This file uses a block-scoped
 * namespace rather than the file-scoped form used above.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	/// <summary>
	/// TPromotionPayoutDetailsType
	/// </summary>
	public class PromotionPayoutDetailsTypeIds
	{
		/// <summary>
		/// Each payout type is read from the transport member of the matching upper-case name,
		/// except P2P, which reads the member spelled p2P.
		/// </summary>
		public PromotionPayoutDetailsTypeIds(TransportLayer.TPromotionPayoutDetailsType promotionPayoutDetailsType)
		{
			Leaderboard = new BizLogic.BLBaseGUID(0, promotionPayoutDetailsType.LEADERBOARD);
			Promocode = new BizLogic.BLBaseGUID(0, promotionPayoutDetailsType.PROMOCODE);
			Promotion = new BizLogic.BLBaseGUID(0, promotionPayoutDetailsType.PROMOTION);
			LevelBenefit = new BizLogic.BLBaseGUID(0, promotionPayoutDetailsType.LEVEL_BENEFIT);
			// The lower-case p in p2P matches the transport member as it stands; changing its case
			// would stop the code from compiling.
			P2P = new BizLogic.BLBaseGUID(0, promotionPayoutDetailsType.p2P);
		}
		public BizLogic.BLBaseGUID Leaderboard { get; }
		public BizLogic.BLBaseGUID Promocode { get; }
		public BizLogic.BLBaseGUID Promotion { get; }
		public BizLogic.BLBaseGUID LevelBenefit { get; }
		public BizLogic.BLBaseGUID P2P { get; }
	}
}
