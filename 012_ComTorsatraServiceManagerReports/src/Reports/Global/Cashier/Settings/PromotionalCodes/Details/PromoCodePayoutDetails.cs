/*
 * Payout details for a single promo code, built from a transport-layer record. It adds the code's
 * status text, usage count and bonus counters to the shared promotion payout fields that the base
 * constructor fills.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Details
{
	internal class PromoCodePayoutDetails : BasePromotionPayoutDetails
	{
		protected PromoCodePayoutDetails(TPromocodePayoutDetails promotionPayoutDetails, IServer server) :
			base(promotionPayoutDetails, server)
		{
			// The status arrives as a transport value. It is turned into a GUID and then used as
			// the key into the server's promo code status dictionary, which gives the display
			// text.
			var statusId = TLConverterBase.GetBaseGUID(promotionPayoutDetails.promocodeStatus);
			PromoCodeStatus = ServerDictionaries.GetDictionary("DYID_TRANSACTION_PROMOCODE_STATUS")[statusId];
			PromoCodeUsages = promotionPayoutDetails.promocodeUsages;

			// The bonus counters are converted here so the view model can pass them straight to
			// the prize details view.
			PromoBonusCounters = GetPromoBonusCounters(promotionPayoutDetails.promoBonusCounters, server);
		}

		public string PromoCodeStatus { get; }
		public long PromoCodeUsages { get; }
		public IReadOnlyList<PromoBonusCounterRow> PromoBonusCounters { get; }
	}
}
