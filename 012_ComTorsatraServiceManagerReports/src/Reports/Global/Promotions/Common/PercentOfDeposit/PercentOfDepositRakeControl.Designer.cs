namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit
{
    internal partial class PercentOfDepositRakeControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.partialCompPointsPanelControl = new System.Windows.Forms.FlowLayoutPanel();
            this.partialCompPointsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.partialWalletComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.releaseBonusLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.bonusPartTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currencyLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.compointsPanelControl = new System.Windows.Forms.FlowLayoutPanel();
            this.compPointsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.walletComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.compPointsRateLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.warningLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.earnCompPointsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.earnPartialCompPointsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.partialCompPointsPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.partialCompPointsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partialWalletComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusPartTextEdit.Properties)).BeginInit();
            this.compointsPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.compPointsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.earnCompPointsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.earnPartialCompPointsCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // partialCompPointsPanelControl
            // 
            this.partialCompPointsPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partialCompPointsPanelControl.Controls.Add(this.partialCompPointsTextEdit);
            this.partialCompPointsPanelControl.Controls.Add(this.partialWalletComboBoxEdit);
            this.partialCompPointsPanelControl.Controls.Add(this.releaseBonusLabelControl);
            this.partialCompPointsPanelControl.Controls.Add(this.bonusPartTextEdit);
            this.partialCompPointsPanelControl.Controls.Add(this.currencyLabelControl);
            this.partialCompPointsPanelControl.Location = new System.Drawing.Point(85, 49);
            this.partialCompPointsPanelControl.Name = "partialCompPointsPanelControl";
            this.partialCompPointsPanelControl.Size = new System.Drawing.Size(403, 25);
            this.partialCompPointsPanelControl.TabIndex = 21;
            // 
            // partialCompPointsTextEdit
            // 
            this.partialCompPointsTextEdit.Location = new System.Drawing.Point(0, 3);
            this.partialCompPointsTextEdit.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.partialCompPointsTextEdit.Name = "partialCompPointsTextEdit";
            this.partialCompPointsTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.partialCompPointsTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.partialCompPointsTextEdit.Size = new System.Drawing.Size(98, 20);
            this.partialCompPointsTextEdit.TabIndex = 0;
            // 
            // partialWalletComboBoxEdit
            // 
            this.partialWalletComboBoxEdit.Location = new System.Drawing.Point(104, 3);
            this.partialWalletComboBoxEdit.Name = "partialWalletComboBoxEdit";
            this.partialWalletComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.partialWalletComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.partialWalletComboBoxEdit.Size = new System.Drawing.Size(48, 20);
            this.partialWalletComboBoxEdit.TabIndex = 3;
            this.partialWalletComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.partialWalletComboBoxEdit_SelectedIndexChanged);
            // 
            // releaseBonusLabelControl
            // 
            this.releaseBonusLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.releaseBonusLabelControl.Location = new System.Drawing.Point(158, 6);
            this.releaseBonusLabelControl.Name = "releaseBonusLabelControl";
            this.releaseBonusLabelControl.Size = new System.Drawing.Size(67, 13);
            this.releaseBonusLabelControl.TabIndex = 1;
            this.releaseBonusLabelControl.Text = "rake to unlock";
            // 
            // bonusPartTextEdit
            // 
            this.bonusPartTextEdit.Location = new System.Drawing.Point(231, 3);
            this.bonusPartTextEdit.Name = "bonusPartTextEdit";
            this.bonusPartTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.bonusPartTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bonusPartTextEdit.Size = new System.Drawing.Size(98, 20);
            this.bonusPartTextEdit.TabIndex = 2;
            // 
            // currencyLabelControl
            // 
            this.currencyLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.currencyLabelControl.Location = new System.Drawing.Point(335, 6);
            this.currencyLabelControl.Name = "currencyLabelControl";
            this.currencyLabelControl.Size = new System.Drawing.Size(42, 13);
            this.currencyLabelControl.TabIndex = 3;
            this.currencyLabelControl.Text = "of bonus";
            // 
            // compointsPanelControl
            // 
            this.compointsPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.compointsPanelControl.Controls.Add(this.compPointsTextEdit);
            this.compointsPanelControl.Controls.Add(this.walletComboBoxEdit);
            this.compointsPanelControl.Controls.Add(this.compPointsRateLabelControl);
            this.compointsPanelControl.Location = new System.Drawing.Point(188, 23);
            this.compointsPanelControl.Name = "compointsPanelControl";
            this.compointsPanelControl.Size = new System.Drawing.Size(300, 25);
            this.compointsPanelControl.TabIndex = 20;
            // 
            // compPointsTextEdit
            // 
            this.compPointsTextEdit.Location = new System.Drawing.Point(0, 3);
            this.compPointsTextEdit.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.compPointsTextEdit.Name = "compPointsTextEdit";
            this.compPointsTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.compPointsTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.compPointsTextEdit.Size = new System.Drawing.Size(98, 20);
            this.compPointsTextEdit.TabIndex = 0;
            // 
            // walletComboBoxEdit
            // 
            this.walletComboBoxEdit.Location = new System.Drawing.Point(104, 3);
            this.walletComboBoxEdit.Name = "walletComboBoxEdit";
            this.walletComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.walletComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.walletComboBoxEdit.Size = new System.Drawing.Size(48, 20);
            this.walletComboBoxEdit.TabIndex = 2;
            this.walletComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.walletComboBoxEdit_SelectedIndexChanged);
            // 
            // compPointsRateLabelControl
            // 
            this.compPointsRateLabelControl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.compPointsRateLabelControl.Location = new System.Drawing.Point(158, 6);
            this.compPointsRateLabelControl.Name = "compPointsRateLabelControl";
            this.compPointsRateLabelControl.Size = new System.Drawing.Size(63, 13);
            this.compPointsRateLabelControl.TabIndex = 1;
            this.compPointsRateLabelControl.Text = "rake for 1,00";
            // 
            // warningLabelControl
            // 
            this.warningLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.warningLabelControl.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.warningLabelControl.Appearance.Options.UseFont = true;
            this.warningLabelControl.Appearance.Options.UseForeColor = true;
            this.warningLabelControl.Location = new System.Drawing.Point(0, 0);
            this.warningLabelControl.Name = "warningLabelControl";
            this.warningLabelControl.Size = new System.Drawing.Size(344, 11);
            this.warningLabelControl.TabIndex = 19;
            this.warningLabelControl.Text = "Unlock rate is set to CUR, rates for other currencies will be converted automatically";
            // 
            // earnCompPointsCheckEdit
            // 
            this.earnCompPointsCheckEdit.EditValue = true;
            this.earnCompPointsCheckEdit.Location = new System.Drawing.Point(17, 26);
            this.earnCompPointsCheckEdit.Name = "earnCompPointsCheckEdit";
            this.earnCompPointsCheckEdit.Properties.AutoWidth = true;
            this.earnCompPointsCheckEdit.Properties.Caption = "Unlock whole bonus using rate:";
            this.earnCompPointsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.earnCompPointsCheckEdit.Size = new System.Drawing.Size(172, 20);
            this.earnCompPointsCheckEdit.TabIndex = 14;
            // 
            // earnPartialCompPointsCheckEdit
            // 
            this.earnPartialCompPointsCheckEdit.Location = new System.Drawing.Point(17, 51);
            this.earnPartialCompPointsCheckEdit.Name = "earnPartialCompPointsCheckEdit";
            this.earnPartialCompPointsCheckEdit.Properties.AutoWidth = true;
            this.earnPartialCompPointsCheckEdit.Properties.Caption = "Generate";
            this.earnPartialCompPointsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.earnPartialCompPointsCheckEdit.Size = new System.Drawing.Size(68, 20);
            this.earnPartialCompPointsCheckEdit.TabIndex = 16;
            this.earnPartialCompPointsCheckEdit.TabStop = false;
            this.earnPartialCompPointsCheckEdit.CheckedChanged += new System.EventHandler(this.checkEdit_CheckedChanged);
            // 
            // PercentOfDepositRakeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.partialCompPointsPanelControl);
            this.Controls.Add(this.compointsPanelControl);
            this.Controls.Add(this.warningLabelControl);
            this.Controls.Add(this.earnCompPointsCheckEdit);
            this.Controls.Add(this.earnPartialCompPointsCheckEdit);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PercentOfDepositRakeControl";
            this.Size = new System.Drawing.Size(488, 74);
            this.partialCompPointsPanelControl.ResumeLayout(false);
            this.partialCompPointsPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.partialCompPointsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partialWalletComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusPartTextEdit.Properties)).EndInit();
            this.compointsPanelControl.ResumeLayout(false);
            this.compointsPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.compPointsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.walletComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.earnCompPointsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.earnPartialCompPointsCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.TextEdit partialCompPointsTextEdit;
        private DevExpress.XtraEditors.LabelControl releaseBonusLabelControl;
        private DevExpress.XtraEditors.TextEdit bonusPartTextEdit;
        private DevExpress.XtraEditors.LabelControl currencyLabelControl;
        private DevExpress.XtraEditors.TextEdit compPointsTextEdit;
        private DevExpress.XtraEditors.LabelControl compPointsRateLabelControl;
        private DevExpress.XtraEditors.CheckEdit earnCompPointsCheckEdit;
        private DevExpress.XtraEditors.CheckEdit earnPartialCompPointsCheckEdit;
        private DevExpress.XtraEditors.LabelControl warningLabelControl;
        private System.Windows.Forms.FlowLayoutPanel compointsPanelControl;
        private System.Windows.Forms.FlowLayoutPanel partialCompPointsPanelControl;
        private DevExpress.XtraEditors.ComboBoxEdit walletComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit partialWalletComboBoxEdit;
    }
}
