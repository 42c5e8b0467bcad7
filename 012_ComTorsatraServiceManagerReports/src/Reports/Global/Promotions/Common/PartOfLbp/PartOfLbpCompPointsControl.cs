/*
 * Maps the designer-built comp point editors, labels and panels onto the abstract members of
 * DoubleCompPointsControl, which works through them. Init runs the base setup, then subscribes to
 * the bonus setting's WalletChanged event. Each wallet change stores the wallet id, rewrites the
 * rate label with one unit of that wallet's money and refreshes the bonus part editor's text. Save
 * runs the base save, then sets the lock wallet to the comp points wallet.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp
{
    internal partial class PartOfLbpCompPointsControl : DoubleCompPointsControl
    {
        public PartOfLbpCompPointsControl()
        {
            // Must run before InitializeEditors, because the overridden properties return designer
            // fields that are null until this call.
            this.InitializeComponent();
            this.InitializeEditors();
            // Cleared here, and in this class only WalletChanged fills it again, since Init does
            // not call the handler.
            this.CompPointsRateLabelControl.Text = string.Empty;
        }

        protected override TextEdit CompPointsTextEdit => this.compPointsTextEdit;

        protected override TextEdit PartialCompPointsTextEdit => this.partialCompPointsTextEdit;

        protected override CheckEdit EarnPartialCompPointsCheckEdit => this.earnPartialCompPointsCheckEdit;

        protected override CheckEdit EarnCompPointsCheckEdit => this.earnCompPointsCheckEdit;

        protected override TextEdit BonusPartTextEdit => this.bonusPartTextEdit;

        protected override LabelControl PartialCompPointsLabelControl => this.releaseBonusLabelControl;

        protected override LabelControl CurrencyLabelControl => this.currencyLabelControl;

        protected override LabelControl CompPointsRateLabelControl => this.compPointsRateLabelControl;

        protected override Control CompointsPanelControl => this.compointsPanelControl;

        protected override Control PartialCompPointsPanelControl => this.partialCompPointsPanelControl;

        public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
        {
            base.Init(promoRewardsBean, bean);

            // Throws InvalidCastException for any other setting bean type.
            var baseAmountBonusSettingBean = (BaseAmountBonusSettingBean)bean;
            baseAmountBonusSettingBean.WalletChanged += this.WalletChanged;
        }

        private void WalletChanged(Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID walletId)
        {
            this.walletId = walletId;
            // A Money of 1 in the new wallet makes the label read "CP for" followed by that single
            // unit, formatted with the rewards bean's provider.
            var money = new Money(decimal.One, walletId, false);
            this.CompPointsRateLabelControl.Text = string.Format(
                this.promoRewardsBean.FormatProvider,
                "CP for {0}",
                money);
            DoubleLockControl.UpdateDisplayText(this.BonusPartTextEdit);
        }

        public override void Save()
        {
            base.Save();
            PromoBonusLockSettings.RpWallet = this.promoRewardsBean.CompPointsWalletId;
        }
    }
}
