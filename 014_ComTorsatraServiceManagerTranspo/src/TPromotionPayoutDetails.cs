/*
 * Promotion payout details: counters, nullable start and finish dates, status and type guids, and
 * a non-nullable Int64 usage count.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPromotionPayoutDetails : TAbstractPromotionPayoutDetails
	{
		public TPromoBonusCounters  promoBonusCounters;
		public DateTime?            promotionFinishDate;
		public DateTime?            promotionStartDate;
		public TGuid                promotionStatus;
		public TGuid                promotionType;
		public Int64                promotionUsages;
	}
}
