/*
 * Rake release row of a percent of deposit game bonus. It has a currency-masked rake editor
 * exposed through RakeTextEdit, plus labels that Init fills once the rewards bean is known. Both
 * the rate label and the hint are quoted in the rewards bean's default wallet, not the bonus
 * wallet.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.GameBonus;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit
{
    /// <summary>
    /// Game bonus release by rake of a percent of deposit bonus; as for its comp points release, the
    /// rate is quoted in the default wallet.
    /// </summary>
    internal class PercentOfDepositGameBonusRakeControl : GameBonusReleaseRakeControl
    {
        private LabelControl hintLabelControl;
        private LabelControl earnLabelControl;
        private TextEdit rakeTextEdit;
        private LabelControl releaseLabelControl;

        public PercentOfDepositGameBonusRakeControl()
        {
            InitializeComponent();
            // The mask is applied after InitializeComponent, once rakeTextEdit exists.
            DevExpressControlHelper.SetTextEditMask(rakeTextEdit, LocalValidityMasks.Currency, true, true);
        }

        public override TextEdit RakeTextEdit => rakeTextEdit;

        public override void Init(BaseBonusSettingBean bonusSetting, PromoRewardsBean promoRewardsBean)
        {
            base.Init(bonusSetting, promoRewardsBean);

            // Example: with a default wallet whose currency code is USD, the label shows one unit
            // of that wallet after "rake for", and the hint names USD as the conversion target.
            BLBaseGUID defaultWalletId = promoRewardsBean.DefaultWalletId;
            Money releaseRateMoney = new Money(1, defaultWalletId, false);
            string currency = promoRewardsBean.WalletCurrencyCode[defaultWalletId];

            releaseLabelControl.Text = string.Format(promoRewardsBean.FormatProvider, "rake for {0} GB to release to cash", releaseRateMoney);
            hintLabelControl.Text = "All generated rake will be converted to " + currency + " to calculate release progress";
        }

        /// <summary>
        /// The release and hint labels get no text here; Init sets them.
        /// </summary>
        private void InitializeComponent()
        {
            hintLabelControl = new LabelControl();
            earnLabelControl = new LabelControl();
            rakeTextEdit = new TextEdit();
            releaseLabelControl = new LabelControl();
            SuspendLayout();
            hintLabelControl.Appearance.ForeColor = Color.Gray;
            hintLabelControl.Appearance.Options.UseForeColor = true;
            hintLabelControl.Location = new Point(13, 4);
            hintLabelControl.Name = "hintLabelControl";
            earnLabelControl.Location = new Point(26, 22);
            earnLabelControl.Name = "earnLabelControl";
            earnLabelControl.Text = "Earn";
            rakeTextEdit.Location = new Point(55, 19);
            rakeTextEdit.Name = "rakeTextEdit";
            rakeTextEdit.Size = new Size(100, 20);
            rakeTextEdit.TabIndex = 2;
            releaseLabelControl.Location = new Point(159, 22);
            releaseLabelControl.Name = "releaseLabelControl";
            Controls.Add(hintLabelControl);
            Controls.Add(earnLabelControl);
            Controls.Add(rakeTextEdit);
            Controls.Add(releaseLabelControl);
            Name = "PercentOfDepositGameBonusRakeControl";
            Size = new Size(470, 43);
            ResumeLayout(false);
        }
    }
}
