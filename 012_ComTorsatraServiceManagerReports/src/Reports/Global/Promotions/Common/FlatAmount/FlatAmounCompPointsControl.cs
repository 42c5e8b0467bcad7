/*
 * WinForms comp points unlock panel for a flat amount bonus, built from DevExpress editors and
 * exposed to DoubleCompPointsControl through the overriding properties. Init subscribes to the
 * bonus setting's wallet changes. Each change stores the wallet id, relabels the rate as comp
 * points per one unit of that wallet, and refreshes the bonus part editor's text. Save lets the
 * base write first, then sets the lock's comp points wallet.
 */
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Lock;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount
{
    /// <summary>
    /// Comp points unlock of a flat amount bonus: the whole bonus at a rate per one unit of the
    /// bonus wallet, or a part of it for a number of points.
    /// </summary>
    internal class FlatAmounCompPointsControl : DoubleCompPointsControl
    {
        private PanelControl partialCompPointsPanelControl;
        private TextEdit partialCompPointsTextEdit;
        private LabelControl releaseBonusLabelControl;
        private TextEdit bonusPartTextEdit;
        private LabelControl currencyLabelControl;
        private PanelControl compointsPanelControl;
        private LabelControl compPointsRateLabelControl;
        private TextEdit compPointsTextEdit;
        private CheckEdit earnCompPointsCheckEdit;
        private CheckEdit earnPartialCompPointsCheckEdit;

        public FlatAmounCompPointsControl()
        {
            InitializeComponent();
            // InitializeEditors must come after InitializeComponent, because the overriding
            // properties return these fields, which are null until created.
            InitializeEditors();
            // Filled by WalletChanged once the bonus wallet is known.
            compPointsRateLabelControl.Text = string.Empty;
        }

        protected override TextEdit CompPointsTextEdit => compPointsTextEdit;

        protected override TextEdit PartialCompPointsTextEdit => partialCompPointsTextEdit;

        protected override CheckEdit EarnPartialCompPointsCheckEdit => earnPartialCompPointsCheckEdit;

        protected override CheckEdit EarnCompPointsCheckEdit => earnCompPointsCheckEdit;

        protected override TextEdit BonusPartTextEdit => bonusPartTextEdit;

        protected override LabelControl PartialCompPointsLabelControl => releaseBonusLabelControl;

        protected override LabelControl CurrencyLabelControl => currencyLabelControl;

        protected override LabelControl CompPointsRateLabelControl => compPointsRateLabelControl;

        protected override Control CompointsPanelControl => compointsPanelControl;

        protected override Control PartialCompPointsPanelControl => partialCompPointsPanelControl;

        public override void Init(PromoRewardsBean promoRewardsBean, BaseBonusSettingBean bean)
        {
            // The base runs first. The bean is then cast to BaseAmountBonusSettingBean, which
            // throws for any other type, and the wallet handler is attached.
            base.Init(promoRewardsBean, bean);
            ((BaseAmountBonusSettingBean)bean).WalletChanged += WalletChanged;
        }

        private void WalletChanged(BLBaseGUID walletId)
        {
            this.walletId = walletId;
            // One unit of the new wallet, shown after "CP for" in the rate label, formatted by the
            // rewards bean's provider.
            var money = new Money(decimal.One, walletId, false);
            compPointsRateLabelControl.Text = string.Format(promoRewardsBean.FormatProvider, "CP for {0}", money);
            UpdateDisplayText(bonusPartTextEdit);
        }

        public override void Save()
        {
            base.Save();
            // The lock's comp points wallet comes from the rewards bean, not from the bonus wallet
            // received in WalletChanged.
            PromoBonusLockSettings.RpWallet = promoRewardsBean.CompPointsWalletId;
        }

        /// <summary>
        /// The whole-bonus check and the rate panel form the first row; the partial check and the
        /// part panel form the second. The whole-bonus check starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            partialCompPointsPanelControl = new PanelControl();
            partialCompPointsTextEdit = new TextEdit();
            releaseBonusLabelControl = new LabelControl();
            bonusPartTextEdit = new TextEdit();
            currencyLabelControl = new LabelControl();
            compointsPanelControl = new PanelControl();
            compPointsRateLabelControl = new LabelControl();
            compPointsTextEdit = new TextEdit();
            earnCompPointsCheckEdit = new CheckEdit();
            earnPartialCompPointsCheckEdit = new CheckEdit();
            SuspendLayout();
            partialCompPointsPanelControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            partialCompPointsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            partialCompPointsPanelControl.Controls.Add(partialCompPointsTextEdit);
            partialCompPointsPanelControl.Controls.Add(releaseBonusLabelControl);
            partialCompPointsPanelControl.Controls.Add(bonusPartTextEdit);
            partialCompPointsPanelControl.Controls.Add(currencyLabelControl);
            partialCompPointsPanelControl.Location = new Point(48, 28);
            partialCompPointsPanelControl.Size = new Size(358, 23);
            partialCompPointsTextEdit.Location = new Point(1, 3);
            partialCompPointsTextEdit.Size = new Size(60, 20);
            releaseBonusLabelControl.Location = new Point(67, 5);
            releaseBonusLabelControl.Text = "CP to unlock";
            bonusPartTextEdit.Location = new Point(137, 2);
            bonusPartTextEdit.Size = new Size(98, 20);
            currencyLabelControl.Location = new Point(241, 5);
            currencyLabelControl.Text = "of bonus";
            compointsPanelControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            compointsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            compointsPanelControl.Controls.Add(compPointsRateLabelControl);
            compointsPanelControl.Controls.Add(compPointsTextEdit);
            compointsPanelControl.Location = new Point(181, 2);
            compointsPanelControl.Size = new Size(225, 22);
            compPointsRateLabelControl.Location = new Point(67, 5);
            compPointsTextEdit.Location = new Point(1, 2);
            compPointsTextEdit.Size = new Size(60, 20);
            earnCompPointsCheckEdit.EditValue = true;
            earnCompPointsCheckEdit.Location = new Point(0, 2);
            earnCompPointsCheckEdit.Properties.Caption = "Unlock whole bonus using rate:";
            earnCompPointsCheckEdit.Size = new Size(178, 20);
            earnPartialCompPointsCheckEdit.Location = new Point(0, 30);
            earnPartialCompPointsCheckEdit.Properties.Caption = "Earn";
            earnPartialCompPointsCheckEdit.Size = new Size(47, 20);
            earnPartialCompPointsCheckEdit.TabStop = false;
            Controls.Add(partialCompPointsPanelControl);
            Controls.Add(compointsPanelControl);
            Controls.Add(earnCompPointsCheckEdit);
            Controls.Add(earnPartialCompPointsCheckEdit);
            Margin = new Padding(0);
            Name = "FlatAmounCompPointsControl";
            Size = new Size(406, 55);
            ResumeLayout(false);
        }
    }
}
