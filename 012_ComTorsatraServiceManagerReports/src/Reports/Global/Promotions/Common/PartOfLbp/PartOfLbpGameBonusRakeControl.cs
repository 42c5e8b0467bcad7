/*
 * Shows and captions the rake-to-cash release field for a game bonus, keeping its labels in line
 * with the wallet chosen on the bonus setting. Init hands its arguments to the base control first.
 * It then subscribes to the setting's wallet changes and refreshes the labels once straight away.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp
{
  internal partial class PartOfLbpGameBonusRakeControl : GameBonusReleaseRakeControl
  {
    public PartOfLbpGameBonusRakeControl()
    {
      InitializeComponent();

      // The currency mask is applied once, right after the designer creates the editor, so it
      // covers every value typed later.
      UIComponents.BaseUIC.DevExpressControlHelper.SetTextEditMask(rakeTextEdit, LocalValidityMasks.Currency, true, true);
    }

    public override TextEdit RakeTextEdit
    {
      get { return rakeTextEdit; }
    }

    public override void Init(BaseBonusSettingBean bonusSetting, PromoRewardsBean promoRewardsBean)
    {
      base.Init(bonusSetting, promoRewardsBean);

      var baseAmountBonusSettingBean = (BaseAmountBonusSettingBean) bonusSetting;
      baseAmountBonusSettingBean.WalletChanged += WalletChanged;
      // The labels are refreshed here with the current walletId field, so they show the right
      // wallet before the setting raises any change.
      WalletChanged(walletId);
    }

    private void WalletChanged(BLBaseGUID walletId)
    {
      this.walletId = walletId;

      // A unit amount of 1 in the wallet is formatted with the report's format provider, so the
      // label reads as the rate per single unit.
      Money amountMoney = new Money(1m, walletId, false);
      string currency = promoRewardsBean.WalletCurrencyCode[walletId];

      releaseLabelControl.Text = string.Format(promoRewardsBean.FormatProvider, "rake for {0} GB to release to cash", amountMoney);
      hintLabelControl.Text = "All generated rake will be converted to " + currency + " to calculate release progress";
    }
  }
}
