/*
 * View model behind the promotion payout details window. Load shows the name, status and type from
 * the list item at once, then starts a fetch through PromotionRepository. When the fetch returns,
 * SetData replaces status and type with the server's values and fills the dates, the usage count
 * and the prize counters. Each property change goes through SetPropertyValue so the bound window
 * can update.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Details.View
{
	internal class PromotionPayoutDetailsViewModel : BasePromotionPayoutDetailsViewModel
	{
		private string promotionStatus;
		private string promotionType;
		private DateTime promotionStartDate;
		private DateTime? promotionFinishDate;
		private long promotionUsages;
		private readonly PromotionRepository promotionRepository;

		public PromotionPayoutDetailsViewModel(PromotionRepository promotionRepository, IFormatProvider formatProvider) : base(formatProvider)
		{
			this.promotionRepository = promotionRepository;
		}

		public string PromotionStatus
		{
			get => this.promotionStatus;
			private set => SetPropertyValue(ref this.promotionStatus, value);
		}

		public string PromotionType
		{
			get => this.promotionType;
			private set => SetPropertyValue(ref this.promotionType, value);
		}

		public DateTime PromotionStartDate
		{
			get => this.promotionStartDate;
			private set => SetPropertyValue(ref this.promotionStartDate, value);
		}

		public DateTime? PromotionFinishDate
		{
			get => this.promotionFinishDate;
			private set => SetPropertyValue(ref this.promotionFinishDate, value);
		}

		public long PromotionUsages
		{
			get => this.promotionUsages;
			private set => SetPropertyValue(ref this.promotionUsages, value);
		}

		public void Load(BLPromotionsListItem promotion)
		{
			this.PromotionName = promotion.Name;
			this.PromotionStatus = promotion.Status.GetCurrentItemText;
			this.PromotionType = promotion.PromotionType.GetCurrentItemText;

			// Fire-and-forget: Load returns before any server data arrives.
			LoadAsync(promotion.Guid);
		}

		/// <summary>
		/// This is async void, so no exception can reach a caller; the catch block routes every
		/// failure to MessageHelper.ProcessError.
		/// </summary>
		private async void LoadAsync(BLBaseGUID promoCodeId)
		{
			try
			{
				this.IsLoading = true;
				var asyncCallEventArgs = await this.promotionRepository.GetPayoutDetails(promoCodeId);
				// IsLoading is cleared before IsLoaded is checked, so the loading state ends even
				// when nothing was loaded.
				this.IsLoading = false;
				if (asyncCallEventArgs.IsLoaded)
				{
					// Only the first returned object is used; an empty list makes First throw, and
					// the catch below reports that.
					var promotion = asyncCallEventArgs.Objects
						.Cast<PromotionPayoutDetails>()
						.First();
					SetData(promotion);
				}
			}
			catch (Exception e)
			{
				MessageHelper.ProcessError(e);
			}
		}

		protected override void SetData(Common.Details.BasePromotionPayoutDetails payoutDetails)
		{
			// The base handles the shared fields first. The cast then requires the derived
			// PromotionPayoutDetails type.
			base.SetData(payoutDetails);
			var promotionPayoutDetails = (PromotionPayoutDetails)payoutDetails;

			this.PromotionStatus = promotionPayoutDetails.PromotionStatus;
			this.PromotionType = promotionPayoutDetails.PromotionType;
			this.PromotionStartDate = promotionPayoutDetails.PromotionStartDate;
			this.PromotionFinishDate = promotionPayoutDetails.PromotionFinishDate;
			this.PromotionUsages = promotionPayoutDetails.PromotionUsages;

			// The bonus counter rows go to the child prize view model for display.
			this.PrizeDetailsViewModel.SetData(promotionPayoutDetails.PromoBonusCounters);
		}
	}
}
