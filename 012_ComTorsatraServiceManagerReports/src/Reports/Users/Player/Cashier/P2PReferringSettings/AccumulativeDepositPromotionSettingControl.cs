/*
 * A WinForms panel that edits one accumulative-deposit referral promotion held in a
 * PromotionSettingBean. It shows a numbered heading, a target deposit sum, an expiration setting
 * and two bonus editors, one for the referred player and one for the referrer. Init stores the
 * bean, wires the bonus editors at once and subscribes to the bean's load event. The deposit sum
 * and expiration editors are filled only when that event reports a successful load. Save writes
 * the edited values back into the same bean, so Init must run before Save.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
    using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    internal class AccumulativeDepositPromotionSettingControl : BaseInvokeControl, IPromotionSettingControl
    {
        private PromotionSettingBean bean;
        private IContainer components;
        private GroupControl referredPlayerBonusesGroupControl;
        private GroupControl referrerBonusesGroupControl;
        private FlowLayoutPanel flowLayoutPanel;
        private LabelControl accumulateDepositsLabelControl;
        private FlowLayoutPanel targetDepositsFlowLayoutPanel;
        private LabelControl targetDepositsSumLabelControl;
        private CurrencyValuesControl currencyValuesControl;
        private FlowLayoutPanel bonusesFlowLayoutPanel;
        private BonusSettingsControl referredPlayerBonusSettingsControl;
        private BonusSettingsControl referrerBonusSettingsControl;
        private PromotionExpirationControl promotionExpirationControl;

        public AccumulativeDepositPromotionSettingControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Passes the caller's validation provider to the two editors that hold typed values; the
        /// bonus editors do not get it here.
        /// </summary>
        public void SetValidationProvider(DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider)
        {
            this.currencyValuesControl.SetValidationProvider(validationProvider);
            this.promotionExpirationControl.SetValidationProvider(validationProvider);
        }

        public void Init(PromotionSettingBean bean)
        {
            this.bean = bean;
            // Replaces the designer text so the heading carries the bean's position, e.g. Index 2
            // gives "2. Accumulate deposits".
            this.accumulateDepositsLabelControl.Text = string.Format("<b>{0}. Accumulate deposits</b> Referred player should accumulate specified amount by one or more of deposits", bean.Index);
            // The deposit and expiration editors wait for this callback because their data comes
            // with the bean's load, not with Init.
            bean.UpdateGUIAfterLoading += this.UpdateGUIAfterLoading;
            this.referredPlayerBonusSettingsControl.Init(bean.ReferredBonusesSettings);
            this.referrerBonusSettingsControl.Init(bean.ReferrerBonusesSettings);
        }

        private void UpdateGUIAfterLoading(bool isLoaded)
        {
            // Control.Invoke runs the update on the thread that owns the controls; a false flag
            // leaves both editors untouched.
            this.Invoke(new MethodInvoker(() =>
            {
                if (isLoaded)
                {
                    this.currencyValuesControl.Init(this.bean.BonusDepositLimitsBean, this.bean.DepositSum);
                    this.promotionExpirationControl.Init(this.bean.PromotionExpirationBean);
                }
            }));
        }

        public bool Save()
        {
            // The edited sum is wrapped in a nullable, so after Save the bean's DepositSum always
            // has a value, even if it was null when loaded.
            this.bean.DepositSum = new CurrencyMoney?(this.currencyValuesControl.Value);
            this.promotionExpirationControl.Save();
            this.referredPlayerBonusSettingsControl.Save();
            this.referrerBonusSettingsControl.Save();
            // No step here can fail, so every call returns true.
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.accumulateDepositsLabelControl = new LabelControl();
            this.targetDepositsFlowLayoutPanel = new FlowLayoutPanel();
            this.targetDepositsSumLabelControl = new LabelControl();
            this.currencyValuesControl = new CurrencyValuesControl();
            this.promotionExpirationControl = new PromotionExpirationControl();
            this.bonusesFlowLayoutPanel = new FlowLayoutPanel();
            this.referredPlayerBonusesGroupControl = new GroupControl();
            this.referredPlayerBonusSettingsControl = new BonusSettingsControl();
            this.referrerBonusesGroupControl = new GroupControl();
            this.referrerBonusSettingsControl = new BonusSettingsControl();
            this.flowLayoutPanel.SuspendLayout();
            this.targetDepositsFlowLayoutPanel.SuspendLayout();
            this.bonusesFlowLayoutPanel.SuspendLayout();
            this.referredPlayerBonusesGroupControl.BeginInit();
            this.referredPlayerBonusesGroupControl.SuspendLayout();
            this.referrerBonusesGroupControl.BeginInit();
            this.referrerBonusesGroupControl.SuspendLayout();
            base.SuspendLayout();
            this.flowLayoutPanel.Controls.Add(this.accumulateDepositsLabelControl);
            this.flowLayoutPanel.Controls.Add(this.targetDepositsFlowLayoutPanel);
            this.flowLayoutPanel.Controls.Add(this.promotionExpirationControl);
            this.flowLayoutPanel.Controls.Add(this.bonusesFlowLayoutPanel);
            this.flowLayoutPanel.Dock = DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(653, 191);
            this.flowLayoutPanel.TabIndex = 0;
            this.accumulateDepositsLabelControl.AllowHtmlString = true;
            this.accumulateDepositsLabelControl.Location = new System.Drawing.Point(15, 3);
            this.accumulateDepositsLabelControl.Margin = new Padding(15, 3, 3, 3);
            this.accumulateDepositsLabelControl.Name = "accumulateDepositsLabelControl";
            this.accumulateDepositsLabelControl.Size = new System.Drawing.Size(504, 13);
            this.accumulateDepositsLabelControl.TabIndex = 7;
            this.accumulateDepositsLabelControl.Text = "<b>Accumulate deposits</b> Referred player should accumulate specified amount by one or more of deposits";
            this.targetDepositsFlowLayoutPanel.Controls.Add(this.targetDepositsSumLabelControl);
            this.targetDepositsFlowLayoutPanel.Controls.Add(this.currencyValuesControl);
            this.targetDepositsFlowLayoutPanel.Location = new System.Drawing.Point(30, 0x13);
            this.targetDepositsFlowLayoutPanel.Margin = new Padding(30, 0, 0, 0);
            this.targetDepositsFlowLayoutPanel.Name = "targetDepositsFlowLayoutPanel";
            this.targetDepositsFlowLayoutPanel.Size = new System.Drawing.Size(609, 0x1a);
            this.targetDepositsFlowLayoutPanel.TabIndex = 8;
            this.targetDepositsSumLabelControl.Location = new System.Drawing.Point(3, 6);
            this.targetDepositsSumLabelControl.Margin = new Padding(3, 6, 3, 3);
            this.targetDepositsSumLabelControl.Name = "targetDepositsSumLabelControl";
            this.targetDepositsSumLabelControl.Size = new System.Drawing.Size(0x65, 13);
            this.targetDepositsSumLabelControl.TabIndex = 3;
            this.targetDepositsSumLabelControl.Text = "Target deposits sum:";
            this.currencyValuesControl.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.currencyValuesControl.Location = new System.Drawing.Point(110, 3);
            this.currencyValuesControl.Name = "currencyValuesControl";
            this.currencyValuesControl.Size = new System.Drawing.Size(0x1e4, 20);
            this.currencyValuesControl.TabIndex = 2;
            this.promotionExpirationControl.Location = new System.Drawing.Point(30, 0x30);
            this.promotionExpirationControl.Margin = new Padding(30, 3, 3, 3);
            this.promotionExpirationControl.Name = "promotionExpirationControl";
            this.promotionExpirationControl.Size = new System.Drawing.Size(609, 0x1a);
            this.promotionExpirationControl.TabIndex = 11;
            this.bonusesFlowLayoutPanel.Controls.Add(this.referredPlayerBonusesGroupControl);
            this.bonusesFlowLayoutPanel.Controls.Add(this.referrerBonusesGroupControl);
            this.bonusesFlowLayoutPanel.Location = new System.Drawing.Point(30, 0x4d);
            this.bonusesFlowLayoutPanel.Margin = new Padding(30, 0, 0, 0);
            this.bonusesFlowLayoutPanel.Name = "bonusesFlowLayoutPanel";
            this.bonusesFlowLayoutPanel.Size = new System.Drawing.Size(0x264, 0x6f);
            this.bonusesFlowLayoutPanel.TabIndex = 10;
            this.referredPlayerBonusesGroupControl.Controls.Add(this.referredPlayerBonusSettingsControl);
            this.referredPlayerBonusesGroupControl.Location = new System.Drawing.Point(3, 3);
            this.referredPlayerBonusesGroupControl.Name = "referredPlayerBonusesGroupControl";
            this.referredPlayerBonusesGroupControl.Size = new System.Drawing.Size(300, 0x69);
            this.referredPlayerBonusesGroupControl.TabIndex = 0;
            this.referredPlayerBonusesGroupControl.Text = "Referred player bonuses";
            this.referredPlayerBonusSettingsControl.Dock = DockStyle.Fill;
            this.referredPlayerBonusSettingsControl.Location = new System.Drawing.Point(2, 0x15);
            this.referredPlayerBonusSettingsControl.Margin = new Padding(5, 3, 3, 3);
            this.referredPlayerBonusSettingsControl.Name = "referredPlayerBonusSettingsControl";
            this.referredPlayerBonusSettingsControl.Size = new System.Drawing.Size(0x128, 0x52);
            this.referredPlayerBonusSettingsControl.TabIndex = 0;
            this.referrerBonusesGroupControl.Controls.Add(this.referrerBonusSettingsControl);
            this.referrerBonusesGroupControl.Location = new System.Drawing.Point(0x135, 3);
            this.referrerBonusesGroupControl.Name = "referrerBonusesGroupControl";
            this.referrerBonusesGroupControl.Size = new System.Drawing.Size(300, 0x69);
            this.referrerBonusesGroupControl.TabIndex = 1;
            this.referrerBonusesGroupControl.Text = "Referrer bonuses";
            this.referrerBonusSettingsControl.Dock = DockStyle.Fill;
            this.referrerBonusSettingsControl.Location = new System.Drawing.Point(2, 0x15);
            this.referrerBonusSettingsControl.Margin = new Padding(5, 3, 3, 3);
            this.referrerBonusSettingsControl.Name = "referrerBonusSettingsControl";
            this.referrerBonusSettingsControl.Size = new System.Drawing.Size(0x128, 0x52);
            this.referrerBonusSettingsControl.TabIndex = 0;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.flowLayoutPanel);
            base.Name = "AccumulativeDepositPromotionSettingControl";
            base.Size = new System.Drawing.Size(653, 191);
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.targetDepositsFlowLayoutPanel.ResumeLayout(false);
            this.targetDepositsFlowLayoutPanel.PerformLayout();
            this.bonusesFlowLayoutPanel.ResumeLayout(false);
            this.referredPlayerBonusesGroupControl.EndInit();
            this.referredPlayerBonusesGroupControl.ResumeLayout(false);
            this.referrerBonusesGroupControl.EndInit();
            this.referrerBonusesGroupControl.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
