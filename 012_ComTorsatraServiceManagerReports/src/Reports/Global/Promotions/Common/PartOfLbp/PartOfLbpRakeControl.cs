/*
 * Supplies the designer's editors, checkboxes and panels to DoubleRakeControl through overridden
 * properties, and keeps the rake captions in step with the bonus setting's wallet. Init subscribes
 * to the setting's WalletChanged event. Each change stores the wallet, rewrites the currency and
 * rate labels, and re-renders the three value editors. Save lets the base persist its values and
 * then writes the stored wallet into the lock settings.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp
{
  internal partial class PartOfLbpRakeControl : DoubleRakeControl
  {
    public PartOfLbpRakeControl()
    {
      InitializeComponent();

      InitializeEditors();

      // The designer's placeholder rate text is cleared, so no rate shows until a wallet change
      // fills this label.
      compPointsRateLabelControl.Text = string.Empty;

      // Both comp-points editors share one display-text handler, which the UpdateDisplayText calls
      // in WalletChanged make re-run.
      compPointsTextEdit.CustomDisplayText += textEdit_CustomDisplayText;
      partialCompPointsTextEdit.CustomDisplayText += textEdit_CustomDisplayText;
    }

    protected override TextEdit CompPointsTextEdit
    {
      get { return compPointsTextEdit; }
    }

    protected override TextEdit PartialCompPointsTextEdit
    {
      get { return partialCompPointsTextEdit; }
    }

    protected override CheckEdit EarnPartialCompPointsCheckEdit
    {
      get { return earnPartialCompPointsCheckEdit; }
    }

    protected override CheckEdit EarnCompPointsCheckEdit
    {
      get { return earnCompPointsCheckEdit; }
    }

    protected override TextEdit BonusPartTextEdit
    {
      get { return bonusPartTextEdit; }
    }

    protected override LabelControl PartialCompPointsLabelControl
    {
      get { return releaseBonusLabelControl; }
    }

    protected override LabelControl CurrencyLabelControl
    {
      get { return currencyLabelControl; }
    }

    protected override LabelControl CompPointsRateLabelControl
    {
      get { return compPointsRateLabelControl; }
    }

    protected override Control CompointsPanelControl
    {
      get { return compointsPanelControl; }
    }

    protected override Control PartialCompPointsPanelControl
    {
      get { return partialCompPointsPanelControl; }
    }

    public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
    {
      base.Init(promoRewardsBean, bean);

      var baseAmountBonusSetting = (BaseAmountBonusSettingBean)bean;
      // No refresh runs here, so the rake and rate labels keep their current text until the
      // setting first raises WalletChanged.
      baseAmountBonusSetting.WalletChanged += WalletChanged;
    }

    private void WalletChanged(BLBaseGUID walletId)
    {
      // The wallet is stored on the control because Save reads it later to fill RpWallet.
      this.walletId = walletId;

      string currency = promoRewardsBean.WalletCurrencyCode[walletId];
      rakeLabelControl.Text = "All generated rake will be converted to " + currency + " to calculate unlock progress";

      // A unit amount of 1 in the new wallet, formatted with the report's provider, becomes the
      // caption "rake for" followed by that amount.
      Money unitMoney = new Money(1m, walletId, false);
      compPointsRateLabelControl.Text = string.Format(promoRewardsBean.FormatProvider, "rake for {0}", unitMoney);
      // The editors are re-rendered after the wallet is stored, so their display text reflects the
      // new wallet.
      UpdateDisplayText(CompPointsTextEdit);
      UpdateDisplayText(PartialCompPointsTextEdit);
      UpdateDisplayText(BonusPartTextEdit);
    }

    public override void Save()
    {
      // The base saves its values first, and the wallet is written last, so the lock settings hold
      // the wallet from the latest WalletChanged.
      base.Save();

      PromoBonusLockSettings.RpWallet = walletId;
    }
  }
}
