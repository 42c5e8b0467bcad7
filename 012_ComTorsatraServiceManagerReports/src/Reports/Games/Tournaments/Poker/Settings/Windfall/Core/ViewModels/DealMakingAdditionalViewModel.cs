/*
 * Edits the deal-making part of a Windfall poker tournament setting: three deal-type flags, two
 * timeouts and an optional minimum ratio of prize pool to buy-in. Values come in from the
 * setting's DealMakingSettings through InitCheckedOption, or from SetDefault, and go back out
 * through SaveInternal; Reset sets every stored field to false or zero. A stored ratio of zero
 * means there is no prize-pool condition, so the ForPrizePoolChecked box is derived from that
 * value on load and turns back into zero on save. The click commands stop the user from clearing
 * the last deal type.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels
{
	class DealMakingAdditionalViewModel : WindfallOptionViewModel
	{
		bool dealTypeByPlaces;
		bool dealTypeEqual;
		bool dealTypeICM;
		bool forPrizePoolChecked;
		int makeDealTimeoutMinutes;
		/// <summary>
		/// Kept while ForPrizePoolChecked is false, so re-ticking the box restores the typed value;
		/// SaveInternal writes it only when the box is ticked.
		/// </summary>
		decimal minPrizePoolBuyInRatio;
		int proposedDealTimeoutSeconds;


		public DealMakingAdditionalViewModel() : base(WindfallOptionType.Dealmaking)
		{
			ClickDealTypeIcmCommand = new DevExpress.Mvvm.DelegateCommand(OnClickDealTypeIcm);
			ClickDealTypeEqualCommand = new DevExpress.Mvvm.DelegateCommand(OnClickDealTypeEqual);
			ClickDealTypeByPlacesCommand = new DevExpress.Mvvm.DelegateCommand(OnClickDealTypeByPlaces);
		}

		public ICommand ClickDealTypeIcmCommand { get; }

		public ICommand ClickDealTypeEqualCommand { get; }

		public ICommand ClickDealTypeByPlacesCommand { get; }

		public bool DealTypeIcm
		{
			get { return dealTypeICM; }
			set { SetPropertyValue(ref dealTypeICM, value); }
		}

		public bool DealTypeEqual
		{
			get { return dealTypeEqual; }
			set { SetPropertyValue(ref dealTypeEqual, value); }
		}

		public bool DealTypeByPlaces
		{
			get { return dealTypeByPlaces; }
			set { SetPropertyValue(ref dealTypeByPlaces, value); }
		}

		public int MakeDealTimeoutMinutes
		{
			get { return makeDealTimeoutMinutes; }
			set { SetPropertyValue(ref makeDealTimeoutMinutes, value); }
		}

		public int ProposedDealTimeoutSeconds
		{
			get { return proposedDealTimeoutSeconds; }
			set { SetPropertyValue(ref proposedDealTimeoutSeconds, value); }
		}

		public bool ForPrizePoolChecked
		{
			get { return forPrizePoolChecked; }
			set { SetPropertyValue(ref forPrizePoolChecked, value); }
		}

		public decimal MinPrizePoolBuyInRatio
		{
			get { return minPrizePoolBuyInRatio; }
			set { SetPropertyValue(ref minPrizePoolBuyInRatio, value); }
		}

		BLDealMakingSettings DealMakingSettings => windfallSetting.DealMakingSettings;

		/// <summary>
		/// True when every deal-type flag is off; each click handler uses it to turn its own flag
		/// back on.
		/// </summary>
		bool NoOneDealTypeChecked => (!DealTypeIcm) && (!DealTypeEqual) && (!DealTypeByPlaces);

		protected override WebDocPage DocPage => WebDocPages.DOCS_URL_CREATE_WINDFALL_ADDITIONAL_OPTIONS;

		/// <summary>
		/// If this click has left all three types off, Equal is set again, so at least one deal
		/// type stays chosen; the ICM and By-places handlers follow the same rule.
		/// </summary>
		void OnClickDealTypeEqual()
		{
			if (NoOneDealTypeChecked)
			{
				DealTypeEqual = true;
			}
		}

		void OnClickDealTypeIcm()
		{
			if (NoOneDealTypeChecked)
			{
				DealTypeIcm = true;
			}
		}

		void OnClickDealTypeByPlaces()
		{
			if (NoOneDealTypeChecked)
			{
				DealTypeByPlaces = true;
			}
		}

		public void Load()
		{
			// Whether this option is shown depends on the bean's deal-making feature flag, which
			// is passed to Show.
			Show(bean.DealMakingFeatureEnabled);
		}

		public void SetDefault()
		{
			// Defaults are the option unticked, ICM as the deal type, 30 minutes to make a deal
			// and 30 seconds for a proposed deal; the ratio starts at 1, but it is not applied
			// because the prize-pool box is off.
			OptionChecked = false;
			DealTypeIcm = true;
			DealTypeEqual = false;
			DealTypeByPlaces = false;
			MinPrizePoolBuyInRatio = 1;
			ForPrizePoolChecked = false;
			MakeDealTimeoutMinutes = 30;
			ProposedDealTimeoutSeconds = 30;
		}

		protected override void InitCheckedOption(PokerWindfallSetting windfallSetting)
		{
			DealTypeIcm = DealMakingSettings.Icm;
			DealTypeEqual = DealMakingSettings.Equal;
			DealTypeByPlaces = DealMakingSettings.ByPlaces;
			MakeDealTimeoutMinutes = DealMakingSettings.MakeDealTimeoutMinutes;
			ProposedDealTimeoutSeconds = DealMakingSettings.ProposedDealTimeoutSeconds;

			// A stored 0 leaves the ratio and box as they were, for example 1 and unticked after
			// SetDefault; a stored 1.5 sets the ratio to 1.5 and ticks the box.
			if (DealMakingSettings.MinPrizePoolBuyInRatio != 0)
			{
				MinPrizePoolBuyInRatio = DealMakingSettings.MinPrizePoolBuyInRatio;
				ForPrizePoolChecked = true;
			}
		}

		protected override bool CalcCheckOption(PokerWindfallSetting windfallSetting)
		{
			return DealMakingSettings.Enabled;
		}

		protected override void SaveInternal(PokerWindfallSetting windfallSetting)
		{
			windfallSetting.DealMakingSettings.Enabled = true;
			windfallSetting.DealMakingSettings.Icm = DealTypeIcm;
			windfallSetting.DealMakingSettings.Equal = DealTypeEqual;
			windfallSetting.DealMakingSettings.ByPlaces = DealTypeByPlaces;
			windfallSetting.DealMakingSettings.MakeDealTimeoutMinutes = MakeDealTimeoutMinutes;
			windfallSetting.DealMakingSettings.ProposedDealTimeoutSeconds = ProposedDealTimeoutSeconds;
			// An unticked box saves 0, which InitCheckedOption reads as no condition, so save and
			// reload round-trip: ticked with 2 saves 2, and unticked saves 0 whatever was typed.
			windfallSetting.DealMakingSettings.MinPrizePoolBuyInRatio = ForPrizePoolChecked ? MinPrizePoolBuyInRatio : 0m;
		}

		protected override void Reset(PokerWindfallSetting windfallSetting)
		{
			windfallSetting.DealMakingSettings.Enabled = false;
			windfallSetting.DealMakingSettings.Icm = false;
			windfallSetting.DealMakingSettings.Equal = false;
			windfallSetting.DealMakingSettings.ByPlaces = false;
			windfallSetting.DealMakingSettings.MakeDealTimeoutMinutes = 0;
			windfallSetting.DealMakingSettings.ProposedDealTimeoutSeconds = 0;
			windfallSetting.DealMakingSettings.MinPrizePoolBuyInRatio = 0m;
		}

		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			switch (propertyName)
			{
				case nameof(MakeDealTimeoutMinutes):
				{
					// Both timeouts have a floor of 10 in their own units (9 fails, 10 passes) and
					// no upper bound here.
					if (MakeDealTimeoutMinutes < 10)
					{
						yield return new ValidationError(Resources.MAKE_DEAL_TIMEOUT_CANT_BE_LESS_THAN);
					}
					break;
				}

				case nameof(ProposedDealTimeoutSeconds):
				{
					if (ProposedDealTimeoutSeconds < 10)
					{
						yield return new ValidationError(Resources.PROPOSED_DEAL_TIMEOUT_CANT_BE_LESS_THAN);
					}
					break;
				}

				case nameof(MinPrizePoolBuyInRatio):
				{
					// The ratio must be at least 1 only while the box is ticked; 0.5 with the box
					// off passes because it won't be saved.
					if ((MinPrizePoolBuyInRatio < 1) && (ForPrizePoolChecked))
					{
						yield return new ValidationError("Value must be greater or equal 1");
					}
					break;
				}
				default:
				{
					break;
				}
			}
		}
	}
}
