/*
 * Lets the user choose which wallet's currency sets the rake unlock rate, kept separately for the
 * whole-bonus rate row and the partial-unlock row. Init fills both wallet combos, and
 * SetBonusSettings loads the stored RpWallet into whichever mode is checked. Save writes back the
 * whole-mode wallet when that mode is checked, otherwise the partial one. Combo and checkbox
 * events rebuild the currency-dependent labels. The shared editor logic lives in
 * DoubleRakeControl, which reaches the designer controls through the overridden properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit
{
    internal partial class PercentOfDepositRakeControl : DoubleRakeControl
    {
        /// <summary>
        /// Wallet for the whole-bonus rate; the partial row uses the inherited walletId, so the two
        /// combos can differ until Save picks one of them.
        /// </summary>
        private BLBaseGUID wholeWalletId;

        public PercentOfDepositRakeControl()
        {
            InitializeComponent();
            InitializeEditors();
            
            earnCompPointsCheckEdit.CheckedChanged += checkEdit_CheckedChanged;
            earnPartialCompPointsCheckEdit.CheckedChanged += checkEdit_CheckedChanged;
        }

        /// <summary>
        /// These overrides hand the designer controls to DoubleRakeControl so its shared logic
        /// drives them; PartialCompPointsLabelControl maps to releaseBonusLabelControl.
        /// </summary>
        protected override TextEdit CompPointsTextEdit => compPointsTextEdit;
        protected override TextEdit PartialCompPointsTextEdit => partialCompPointsTextEdit;
        protected override CheckEdit EarnPartialCompPointsCheckEdit => earnPartialCompPointsCheckEdit;
        protected override CheckEdit EarnCompPointsCheckEdit => earnCompPointsCheckEdit;
        protected override TextEdit BonusPartTextEdit => bonusPartTextEdit;
        protected override LabelControl PartialCompPointsLabelControl => releaseBonusLabelControl;
        protected override LabelControl CurrencyLabelControl => currencyLabelControl;
        protected override LabelControl CompPointsRateLabelControl => compPointsRateLabelControl;
        protected override System.Windows.Forms.Control CompointsPanelControl => compointsPanelControl;
        protected override System.Windows.Forms.Control PartialCompPointsPanelControl => partialCompPointsPanelControl;

        public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
        {
            base.Init(promoRewardsBean, bean);
            
            // Set before the combos are filled, because filling may raise SelectedIndexChanged,
            // and those handlers index promoRewardsBean.WalletCurrencyCode.
            this.promoRewardsBean = promoRewardsBean;
            wholeWalletId = promoRewardsBean.DefaultWalletId;
            ComboHelper.AddComboDictionaryItems(promoRewardsBean.WalletCurrencyCode, wholeWalletId, walletComboBoxEdit);
            walletId = promoRewardsBean.DefaultWalletId;
            ComboHelper.AddComboDictionaryItems(promoRewardsBean.WalletCurrencyCode, walletId, partialWalletComboBoxEdit);

            // Without the multi-wallet feature the combos are hidden, and the handlers put the
            // currency code into the label text instead.
            walletComboBoxEdit.Visible = promoRewardsBean.MultiWalletsFeatureEnabled;
            partialWalletComboBoxEdit.Visible = promoRewardsBean.MultiWalletsFeatureEnabled;
        }

        public override void SetBonusSettings()
        {
            base.SetBonusSettings();

            // Only a checked mode takes the stored wallet; an unchecked mode keeps the default
            // wallet set in Init.
            if (EarnCompPointsChecked)
            {
                wholeWalletId = PromoBonusLockSettings.RpWallet;
                ComboHelper.SelectItemByKey<BLBaseGUID>(wholeWalletId, walletComboBoxEdit);
            }

            if (EarnPartialCompPointsChecked)
            {
                walletId = PromoBonusLockSettings.RpWallet;
                ComboHelper.SelectItemByKey<BLBaseGUID>(walletId, partialWalletComboBoxEdit);
            }
        }

        public override void Save()
        {
            base.Save();
            // When both modes are checked, the whole-bonus wallet wins; when neither is checked,
            // the partial wallet is written.
            PromoBonusLockSettings.RpWallet = EarnCompPointsChecked ? wholeWalletId : walletId;
        }

        private void walletComboBoxEdit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            wholeWalletId = ComboHelper.GetSelectedKey<BLBaseGUID>(walletComboBoxEdit);
            var currency = promoRewardsBean.WalletCurrencyCode[wholeWalletId];
            UpdateLabels(currency);

            // For example, with the feature off and currency EUR, {0} becomes EUR and {1} is a
            // Money of 1 in that wallet, formatted with FormatProvider.
            var format = promoRewardsBean.MultiWalletsFeatureEnabled ? "rake for {1}" : "{0} rake for {1}";
            var oneMoney = new Money(1m, wholeWalletId, false);
            compPointsRateLabelControl.Text = string.Format(promoRewardsBean.FormatProvider, format, currency, oneMoney);
        }

        private void partialWalletComboBoxEdit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            walletId = ComboHelper.GetSelectedKey<BLBaseGUID>(partialWalletComboBoxEdit);
            // Runs after walletId is reassigned, so the bonus-part editor is redisplayed with the
            // new wallet in place.
            DoubleLockControl.UpdateDisplayText(BonusPartTextEdit);
            
            var currency = promoRewardsBean.WalletCurrencyCode[walletId];
            UpdateLabels(currency);

            releaseBonusLabelControl.Text = promoRewardsBean.MultiWalletsFeatureEnabled
                ? "rake to unlock"
                : currency + " rake to unlock";
        }
        
        private void UpdateLabels(string currency)
        {
            // The two sentences are split by a newline, so the label shows them on separate lines.
            warningLabelControl.Text = "Unlock rate is set to " + currency + ", rates for other currencies will be converted automatically\nAll generated rake will be converted to " +
                                       currency + " to calculate unlock progress";
        }

        private void checkEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            DoubleLockControl.UpdateDisplayText(BonusPartTextEdit);
            // Uses the same choice as Save, so the warning names the currency of the wallet that
            // would be saved.
            var currency = promoRewardsBean.WalletCurrencyCode[EarnCompPointsChecked ? wholeWalletId : walletId];
            UpdateLabels(currency);
        }
    }
}
