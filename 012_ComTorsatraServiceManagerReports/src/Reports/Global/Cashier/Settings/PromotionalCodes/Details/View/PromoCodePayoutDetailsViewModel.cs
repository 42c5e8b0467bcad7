/*
 * View model for the promo code payout details window. Load fills the name and status at once from
 * the list item the user picked. It then starts a background request through the repository. When
 * that request succeeds, SetData replaces those values with the server's details and passes the
 * bonus counters to the prize details view model.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.View;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Details.View
{
	internal class PromoCodePayoutDetailsViewModel : BasePromotionPayoutDetailsViewModel
	{
		private string promoCodeStatus;
		private long promoCodeUsages;
		private readonly PromoCodeRepository promoCodeRepository;

		public PromoCodePayoutDetailsViewModel(PromoCodeRepository promoCodeRepository, IFormatProvider formatProvider)
			: base(formatProvider)
		{
			this.promoCodeRepository = promoCodeRepository;
		}

		public string PromoCodeStatus
		{
			get { return promoCodeStatus; }
			private set { SetPropertyValue(ref promoCodeStatus, value); }
		}

		public long PromoCodeUsages
		{
			get { return promoCodeUsages; }
			private set { SetPropertyValue(ref promoCodeUsages, value); }
		}

		public void Load(BLPromoCodeListItem promoCode)
		{
			PromotionName = promoCode.Name;
			// These values come from the list row and stay on screen if the detail request fails
			// or is not loaded.
			PromoCodeStatus = promoCode.Status.GetCurrentItemText;
			LoadAsync(promoCode.Guid);
		}

		/// <summary>
		/// Async void: the caller does not wait for this, so every exception has to be handled
		/// inside through ProcessError.
		/// </summary>
		private async void LoadAsync(BLBaseGUID promoCodeId)
		{
			try
			{
				IsLoading = true;
				var callResult = await promoCodeRepository.GetPayoutDetails(promoCodeId);
				IsLoading = false;

				if (callResult.IsLoaded)
				{
					// The repository returns a list of objects, and only the first one is shown.
					var promotionPayoutDetails = callResult.Objects.Cast<PromoCodePayoutDetails>().First();
					SetData(promotionPayoutDetails);
				}
			}
			catch (Exception e)
			{
				e.ProcessError();
			}
		}

		protected override void SetData(BasePromotionPayoutDetails promotionPayoutDetails)
		{
			base.SetData(promotionPayoutDetails);

			// The cast is valid because LoadAsync is the only caller shown, and it always passes
			// PromoCodePayoutDetails.
			var promoCodePayoutDetails = (PromoCodePayoutDetails) promotionPayoutDetails;
			PromoCodeStatus = promoCodePayoutDetails.PromoCodeStatus;
			// Overwrites the name taken from the list item with the server's copy.
			PromotionName = promoCodePayoutDetails.PromotionName;
			PromoCodeUsages = promoCodePayoutDetails.PromoCodeUsages;
			PrizeDetailsViewModel.SetData(promoCodePayoutDetails.PromoBonusCounters);
		}
	}
}
