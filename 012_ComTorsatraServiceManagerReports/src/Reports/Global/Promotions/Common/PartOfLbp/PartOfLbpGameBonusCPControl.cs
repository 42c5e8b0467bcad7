/*
 * Comp point release row for game bonuses. The constructor masks the comp point editor as
 * currency. Init runs the base setup, subscribes to the bonus setting's wallet changes and calls
 * the handler once with the default wallet, so the label names a wallet before any change. Each
 * change rewrites the label as "CP for", one unit of that wallet's money, then "GB to release to
 * cash".
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp
{
    internal partial class PartOfLbpGameBonusCPControl : GameBonusReleaseCompPointsControl
    {
        public PartOfLbpGameBonusCPControl()
        {
            this.InitializeComponent();

            DevExpressControlHelper.SetTextEditMask(this.compPointsTextEdit, LocalValidityMasks.Currency, true, true);
        }

        public override TextEdit CompPointsTextEdit => this.compPointsTextEdit;

        public override void Init(BaseBonusSettingBean bonusSetting, PromoRewardsBean promoRewardsBean)
        {
            base.Init(bonusSetting, promoRewardsBean);

            // Throws InvalidCastException unless the setting is a BaseAmountBonusSettingBean.
            var baseAmountBonusSettingBean = (BaseAmountBonusSettingBean)bonusSetting;
            baseAmountBonusSettingBean.WalletChanged += this.WalletChanged;

            this.WalletChanged(promoRewardsBean.DefaultWalletId);
        }

        private void WalletChanged(Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID walletId)
        {
            var money = new Money(decimal.One, walletId, false);
            this.releaseLabelControl.Text = string.Format(
                this.promoRewardsBean.FormatProvider,
                "CP for {0} GB to release to cash",
                money);
        }
    }
}
