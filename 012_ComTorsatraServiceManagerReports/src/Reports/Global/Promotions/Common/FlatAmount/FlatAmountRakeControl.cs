/*
 * Provides the two-row rake unlock editor for flat-amount bonuses, with one row for the whole
 * bonus and one for a partial unlock. Its properties map the designer's editors, check boxes,
 * labels and panels onto the slots DoubleRakeControl works with. Init wires two events from the
 * bonus setting. WalletChanged stores the wallet, rewrites the hint label and refreshes the
 * editors' text. PocketChanged picks the caption for the whole-bonus row. Save writes the chosen
 * wallet into the lock settings after the base class has saved.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount
{
    internal partial class FlatAmountRakeControl : DoubleRakeControl
    {
        public FlatAmountRakeControl()
        {
            this.InitializeComponent();
            // InitializeEditors comes from the base class and runs after InitializeComponent,
            // because the editors it reaches through the overridden properties must already exist.
            this.InitializeEditors();
            this.compPointsTextEdit.CustomDisplayText += this.textEdit_CustomDisplayText;
            this.partialCompPointsTextEdit.CustomDisplayText += this.textEdit_CustomDisplayText;
        }

        protected override TextEdit CompPointsTextEdit => this.compPointsTextEdit;
        protected override TextEdit PartialCompPointsTextEdit => this.partialCompPointsTextEdit;
        protected override CheckEdit EarnPartialCompPointsCheckEdit => this.earnPartialCompPointsCheckEdit;

        protected override CheckEdit EarnCompPointsCheckEdit => this.earnCompPointsCheckEdit;

        protected override TextEdit BonusPartTextEdit => this.bonusPartTextEdit;
        protected override LabelControl PartialCompPointsLabelControl => this.partialCompPointsLabelControl;
        protected override LabelControl CurrencyLabelControl => this.currencyLabelControl;
        protected override LabelControl CompPointsRateLabelControl => this.compPointsLabelControl;
        protected override Control CompointsPanelControl => this.compointsPanelControl;
        protected override Control PartialCompPointsPanelControl => this.partialCompPointsPanelControl;


        /// <summary>
        /// No WalletChanged call is made here, so walletId and the hint label change only when the
        /// bean raises that event.
        /// </summary>
        public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
        {
            base.Init(promoRewardsBean, bean);
            bean.PocketChanged += this.PocketChanged;

            // The cast throws InvalidCastException unless the bean is a
            // BaseAmountBonusSettingBean. PocketChanged is subscribed before the cast, so it stays
            // attached even if the cast fails.
            var baseAmountGameBonusSetting = (BaseAmountBonusSettingBean)bean;
            baseAmountGameBonusSetting.WalletChanged += this.WalletChanged;
        }

        private void WalletChanged(BLBaseGUID walletId)
        {
            this.walletId = walletId;
            var walletCode = this.promoRewardsBean.WalletCurrencyCode[walletId];
            this.rakeLabelControl.Text = "All generated rake will be converted to " + walletCode + " to calculate unlock progress";
            // The three editors are refreshed after walletId is updated, so they are redrawn for
            // the new wallet.
            DoubleLockControl.UpdateDisplayText(this.CompPointsTextEdit);
            DoubleLockControl.UpdateDisplayText(this.PartialCompPointsTextEdit);
            DoubleLockControl.UpdateDisplayText(this.BonusPartTextEdit);
        }

        private void PocketChanged(BLBaseGUID pocketId)
        {
            // If pocketId equals the GB pocket type, the caption is "rake to unlock game bonus".
            // Any other pocket gets "rake to unlock whole bonus".
            this.compPointsLabelControl.Text =
                this.promoRewardsBean.PromoWalletPocketTypes.GB.Equals(pocketId)
                    ? "rake to unlock game bonus"
                    : "rake to unlock whole bonus";
        }

        public override void Save()
        {
            base.Save();
            // This is set after base.Save, so the wallet written here is the final value, whatever
            // the base class stored.
            this.PromoBonusLockSettings.RpWallet = this.walletId;
        }
    }
}
