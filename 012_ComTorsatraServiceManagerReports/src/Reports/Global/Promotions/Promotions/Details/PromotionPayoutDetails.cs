/*
 * Turns a transport-layer payout-details record into a read-only model for the promotion details
 * window. The base constructor handles the shared fields. This constructor adds the start and
 * optional finish dates, status and type text, the usage count and the bonus counter rows. Every
 * property has only a getter, so the values are fixed once construction ends.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Details
{
	internal class PromotionPayoutDetails : BasePromotionPayoutDetails
	{
		protected PromotionPayoutDetails(TPromotionPayoutDetails promotionPayoutDetails, IServer server) : base(promotionPayoutDetails, server)
		{
			this.PromotionStartDate = TLConverterBase.GetDateTime(promotionPayoutDetails.promotionStartDate);
			// The finish date is optional; when the record has none, PromotionFinishDate stays
			// null rather than getting a default date.
			if (promotionPayoutDetails.promotionFinishDate.HasValue)
			{
				this.PromotionFinishDate = TLConverterBase.GetDateTime(promotionPayoutDetails.promotionFinishDate);
			}

			// Counter rows are built from the record's counters with the same server the base
			// constructor receives.
			this.PromoBonusCounters = GetPromoBonusCounters(promotionPayoutDetails.promoBonusCounters, server);

			BLBaseGUID promotionStatus = TLConverterBase.GetBaseGUID(promotionPayoutDetails.promotionStatus);
			// The status GUID is converted to a BLBaseGUID and used as the key into the server's
			// status dictionary, so PromotionStatus holds display text, not an id.
			this.PromotionStatus = ServerDictionaries.GetDictionary("DYID_PROMOTION_STATUS")[promotionStatus];

			BLBaseGUID promotionType = TLConverterBase.GetBaseGUID(promotionPayoutDetails.promotionType);
			// The promotion type is resolved in the same way, through the promo-type dictionary.
			this.PromotionType = ServerDictionaries.GetDictionary("DYID_PROMO_TYPE")[promotionType];

			this.PromotionUsages = promotionPayoutDetails.promotionUsages;
		}

		public DateTime PromotionStartDate { get; }

		public DateTime? PromotionFinishDate { get; }

		public string PromotionStatus { get; }

		public string PromotionType { get; }

		public long PromotionUsages { get; }

		public IReadOnlyList<PromoBonusCounterRow> PromoBonusCounters { get; }
	}
}
