namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    partial class PromoBonusLockSettingsControl
    {
        private global::System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }


        public DevExpress.XtraEditors.CheckEdit lockBonusCheckEdit;
        public global::System.Windows.Forms.FlowLayoutPanel lockBonusFlowLayoutPanel;
        private Common.Ticket.ExpireDateTimeControl expireDateTimeControl;
        private GameBonus.GameBonusSettingsControl gameBonusSettingsControl;

        private void InitializeComponent()
        {
            this.gameBonusSettingsControl = new GameBonus.GameBonusSettingsControl();
            this.lockBonusFlowLayoutPanel = new global::System.Windows.Forms.FlowLayoutPanel();
            this.expireDateTimeControl = new Common.Ticket.ExpireDateTimeControl();
            this.lockBonusPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.releaseByLabel = new System.Windows.Forms.Label();
            this.rakeButton = new DevExpress.XtraEditors.CheckButton();
            this.cpButton = new DevExpress.XtraEditors.CheckButton();
            this.separatorControl = new DevExpress.XtraEditors.SeparatorControl();
            this.lockBonusCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lockBonusFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lockBonusPanelControl)).BeginInit();
            this.lockBonusPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lockBonusCheckEdit.Properties)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gameBonusSettingsControl
            // 
            this.gameBonusSettingsControl.AutoSize = true;
            this.gameBonusSettingsControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gameBonusSettingsControl.Location = new System.Drawing.Point(0, 0);
            this.gameBonusSettingsControl.Margin = new System.Windows.Forms.Padding(0);
            this.gameBonusSettingsControl.MinimumSize = new System.Drawing.Size(474, 150);
            this.gameBonusSettingsControl.Name = "gameBonusSettingsControl";
            this.gameBonusSettingsControl.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.gameBonusSettingsControl.Size = new System.Drawing.Size(479, 173);
            this.gameBonusSettingsControl.TabIndex = 8;
            // 
            // lockBonusFlowLayoutPanel
            // 
            this.lockBonusFlowLayoutPanel.AutoSize = true;
            this.lockBonusFlowLayoutPanel.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lockBonusFlowLayoutPanel.Controls.Add(this.expireDateTimeControl);
            this.lockBonusFlowLayoutPanel.FlowDirection = global::System.Windows.Forms.FlowDirection.BottomUp;
            this.lockBonusFlowLayoutPanel.Location = new System.Drawing.Point(24, 216);
            this.lockBonusFlowLayoutPanel.Margin = new global::System.Windows.Forms.Padding(24, 3, 3, 3);
            this.lockBonusFlowLayoutPanel.Name = "lockBonusFlowLayoutPanel";
            this.lockBonusFlowLayoutPanel.Size = new global::System.Drawing.Size(458, 44);
            this.lockBonusFlowLayoutPanel.TabIndex = 6;
            this.lockBonusFlowLayoutPanel.WrapContents = false;
            // 
            // expireDateTimeControl
            // 
            this.expireDateTimeControl.Location = new System.Drawing.Point(0, 0);
            this.expireDateTimeControl.Margin = new System.Windows.Forms.Padding(0);
            this.expireDateTimeControl.Name = "expireDateTimeControl";
            this.expireDateTimeControl.Size = new System.Drawing.Size(458, 44);
            this.expireDateTimeControl.TabIndex = 7;
            // 
            // lockBonusPanelControl
            // 
            this.lockBonusPanelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.lockBonusPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lockBonusPanelControl.Controls.Add(this.releaseByLabel);
            this.lockBonusPanelControl.Controls.Add(this.rakeButton);
            this.lockBonusPanelControl.Controls.Add(this.cpButton);
            this.lockBonusPanelControl.Controls.Add(this.separatorControl);
            this.lockBonusPanelControl.Controls.Add(this.lockBonusCheckEdit);
            this.lockBonusPanelControl.Location = new System.Drawing.Point(0, 190);
            this.lockBonusPanelControl.Margin = new System.Windows.Forms.Padding(0);
            this.lockBonusPanelControl.Name = "lockBonusPanelControl";
            this.lockBonusPanelControl.Size = new System.Drawing.Size(504, 40);
            this.lockBonusPanelControl.TabIndex = 9;
            // 
            // releaseByLabel
            // 
            this.releaseByLabel.AutoSize = true;
            this.releaseByLabel.Location = new System.Drawing.Point(100, 20);
            this.releaseByLabel.Margin = new System.Windows.Forms.Padding(0);
            this.releaseByLabel.Name = "releaseByLabel";
            this.releaseByLabel.Size = new System.Drawing.Size(78, 13);
            this.releaseByLabel.TabIndex = 4;
            this.releaseByLabel.Text = "and release by";
            // 
            // rakeButton
            // 
            this.rakeButton.GroupIndex = 0;
            this.rakeButton.Location = new System.Drawing.Point(220, 17);
            this.rakeButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.rakeButton.Name = "rakeButton";
            this.rakeButton.Size = new System.Drawing.Size(36, 20);
            this.rakeButton.TabIndex = 2;
            this.rakeButton.TabStop = false;
            this.rakeButton.Text = "Rake";
            this.rakeButton.CheckedChanged += this.releaseByButton_CheckedChanged;
            // 
            // cpButton
            // 
            this.cpButton.GroupIndex = 0;
            this.cpButton.Location = new System.Drawing.Point(180, 17);
            this.cpButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.cpButton.Name = "cpButton";
            this.cpButton.Size = new System.Drawing.Size(36, 20);
            this.cpButton.TabIndex = 1;
            this.cpButton.TabStop = false;
            this.cpButton.Text = "CP";
            this.cpButton.CheckedChanged += this.releaseByButton_CheckedChanged;
            // 
            // separatorControl
            // 
            this.separatorControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.separatorControl.Location = new System.Drawing.Point(0, 0);
            this.separatorControl.Margin = new System.Windows.Forms.Padding(0);
            this.separatorControl.Name = "separatorControl";
            this.separatorControl.Padding = new System.Windows.Forms.Padding(3);
            this.separatorControl.Size = new System.Drawing.Size(504, 16);
            this.separatorControl.TabIndex = 3;
            // 
            // lockBonusCheckEdit
            // 
            this.lockBonusCheckEdit.EditValue = true;
            this.lockBonusCheckEdit.Location = new System.Drawing.Point(12, 17);
            this.lockBonusCheckEdit.Name = "lockBonusCheckEdit";
            this.lockBonusCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lockBonusCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.lockBonusCheckEdit.Properties.AutoWidth = true;
            this.lockBonusCheckEdit.Properties.Caption = "Lock bonus";
            this.lockBonusCheckEdit.Size = new System.Drawing.Size(85, 19);
            this.lockBonusCheckEdit.TabIndex = 0;
            this.lockBonusCheckEdit.CheckedChanged += this.lockBonusCheckEdit_CheckedChanged;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.gameBonusSettingsControl, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.lockBonusFlowLayoutPanel, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.lockBonusPanelControl, 0, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(504, 454);
            this.tableLayoutPanel.TabIndex = 10;
            // 
            // PromoBonusLockSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "PromoBonusLockSettingsControl";
            this.Size = new System.Drawing.Size(504, 454);
            this.lockBonusFlowLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lockBonusPanelControl)).EndInit();
            this.lockBonusPanelControl.ResumeLayout(false);
            this.lockBonusPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lockBonusCheckEdit.Properties)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }


        private DevExpress.XtraEditors.PanelControl lockBonusPanelControl;
        private DevExpress.XtraEditors.CheckButton rakeButton;
        private DevExpress.XtraEditors.CheckButton cpButton;
        private DevExpress.XtraEditors.SeparatorControl separatorControl;
        private global::System.Windows.Forms.Label releaseByLabel;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    }
}
