/*
 * Shows the comp-point release-rate input for a percent-of-deposit game bonus. CompPointsTextEdit
 * hands the editor to the base class. Init then relabels the form with the rate for one unit of
 * the default wallet's currency.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit
{
	internal partial class PercentOfDepositGameBonusCPControl : GameBonusReleaseCompPointsControl
	{
		public override TextEdit CompPointsTextEdit => compPointsTextEdit;

		public PercentOfDepositGameBonusCPControl()
		{
			InitializeComponent();

			ValidityData compPointsMaskData = LocalValidityMasks.Currency;
			compPointsTextEdit.SetTextEditMask(compPointsMaskData, true, true);
		}

		public override void Init(BaseBonusSettingBean bonusSetting, PromoRewardsBean promoRewardsBean)
		{
			base.Init(bonusSetting, promoRewardsBean);

			BLBaseGUID compCurrencyCode = promoRewardsBean.DefaultWalletId;
			// The label quotes the rate per 1 unit of the default wallet currency.
			Money releaseRateMoney = new Money(1, compCurrencyCode, false);
			string compCurrencyShortName = promoRewardsBean.WalletCurrencyCode[compCurrencyCode];

			// FormatProvider controls how the Money value is rendered into the label text.
			releaseLabelControl.Text = string.Format(promoRewardsBean.FormatProvider, "CP for {0} GB to release to cash", releaseRateMoney);
			hintLabelControl.Text = "Release rate is set to " + compCurrencyShortName + ", rates for other currencies will be converted automatically";
		}
	}
}
