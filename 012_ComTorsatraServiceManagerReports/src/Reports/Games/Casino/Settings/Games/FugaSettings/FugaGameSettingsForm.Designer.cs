namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.FugaSettings {
    partial class FugaGameSettingsForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gameNameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.gameLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.payoutPercentLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.payoutPercentComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.minPlayTimeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.minPlayTimeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.doubleUpCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.autoplayCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.generalGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.msLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.autoplayGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.autoplayPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.maxSpinsPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.winLimitPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.maxSpinsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.currencyWinLimitLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.maxSpinsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.winLimitsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.lossLimitsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.winLimitsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.lossLimitsTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.lossLimitPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.currencyLossLimitLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.payoutPercentComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPlayTimeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleUpCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoplayCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalGroupControl)).BeginInit();
            this.generalGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoplayGroupControl)).BeginInit();
            this.autoplayGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoplayPanelControl)).BeginInit();
            this.autoplayPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxSpinsPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winLimitPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSpinsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winLimitsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lossLimitsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.winLimitsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lossLimitsTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lossLimitPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // gameNameLabelControl
            // 
            this.gameNameLabelControl.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.gameNameLabelControl.Appearance.Options.UseFont = true;
            this.gameNameLabelControl.Location = new System.Drawing.Point(45, 30);
            this.gameNameLabelControl.Name = "gameNameLabelControl";
            this.gameNameLabelControl.Size = new System.Drawing.Size(132, 13);
            this.gameNameLabelControl.TabIndex = 0;
            this.gameNameLabelControl.Text = "game name && currency";
            // 
            // gameLabelControl
            // 
            this.gameLabelControl.Location = new System.Drawing.Point(12, 30);
            this.gameLabelControl.Name = "gameLabelControl";
            this.gameLabelControl.Size = new System.Drawing.Size(27, 13);
            this.gameLabelControl.TabIndex = 1;
            this.gameLabelControl.Text = "Game";
            // 
            // payoutPercentLabelControl
            // 
            this.payoutPercentLabelControl.Location = new System.Drawing.Point(12, 56);
            this.payoutPercentLabelControl.Name = "payoutPercentLabelControl";
            this.payoutPercentLabelControl.Size = new System.Drawing.Size(74, 13);
            this.payoutPercentLabelControl.TabIndex = 2;
            this.payoutPercentLabelControl.Text = "Payout percent";
            // 
            // payoutPercentComboBoxEdit
            // 
            this.payoutPercentComboBoxEdit.Location = new System.Drawing.Point(92, 53);
            this.payoutPercentComboBoxEdit.Name = "payoutPercentComboBoxEdit";
            this.payoutPercentComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.payoutPercentComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.payoutPercentComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.payoutPercentComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.payoutPercentComboBoxEdit.Size = new System.Drawing.Size(100, 20);
            this.payoutPercentComboBoxEdit.TabIndex = 3;
            // 
            // minPlayTimeLabelControl
            // 
            this.minPlayTimeLabelControl.Location = new System.Drawing.Point(12, 82);
            this.minPlayTimeLabelControl.Name = "minPlayTimeLabelControl";
            this.minPlayTimeLabelControl.Size = new System.Drawing.Size(126, 13);
            this.minPlayTimeLabelControl.TabIndex = 4;
            this.minPlayTimeLabelControl.Text = "Minimum reel spinning time";
            // 
            // minPlayTimeTextEdit
            // 
            this.minPlayTimeTextEdit.Location = new System.Drawing.Point(144, 79);
            this.minPlayTimeTextEdit.Name = "minPlayTimeTextEdit";
            this.minPlayTimeTextEdit.Size = new System.Drawing.Size(100, 20);
            this.minPlayTimeTextEdit.TabIndex = 5;
            // 
            // doubleUpCheckEdit
            // 
            this.doubleUpCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.doubleUpCheckEdit.Location = new System.Drawing.Point(11, 105);
            this.doubleUpCheckEdit.Name = "doubleUpCheckEdit";
            this.doubleUpCheckEdit.Properties.AutoWidth = true;
            this.doubleUpCheckEdit.Properties.Caption = "Enable double up";
            this.doubleUpCheckEdit.Size = new System.Drawing.Size(104, 19);
            this.doubleUpCheckEdit.TabIndex = 6;
            // 
            // autoplayCheckEdit
            // 
            this.autoplayCheckEdit.Location = new System.Drawing.Point(11, 30);
            this.autoplayCheckEdit.Name = "autoplayCheckEdit";
            this.autoplayCheckEdit.Properties.AutoWidth = true;
            this.autoplayCheckEdit.Properties.Caption = "Enable autoplay";
            this.autoplayCheckEdit.Size = new System.Drawing.Size(99, 19);
            this.autoplayCheckEdit.TabIndex = 7;
            this.autoplayCheckEdit.CheckedChanged += new System.EventHandler(this.autoplayCheckEdit_CheckedChanged);
            // 
            // generalGroupControl
            // 
            this.generalGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.generalGroupControl.Controls.Add(this.msLabelControl);
            this.generalGroupControl.Controls.Add(this.payoutPercentLabelControl);
            this.generalGroupControl.Controls.Add(this.gameNameLabelControl);
            this.generalGroupControl.Controls.Add(this.minPlayTimeTextEdit);
            this.generalGroupControl.Controls.Add(this.payoutPercentComboBoxEdit);
            this.generalGroupControl.Controls.Add(this.gameLabelControl);
            this.generalGroupControl.Controls.Add(this.doubleUpCheckEdit);
            this.generalGroupControl.Controls.Add(this.minPlayTimeLabelControl);
            this.generalGroupControl.Location = new System.Drawing.Point(12, 12);
            this.generalGroupControl.Name = "generalGroupControl";
            this.generalGroupControl.Size = new System.Drawing.Size(337, 135);
            this.generalGroupControl.TabIndex = 8;
            this.generalGroupControl.Text = "General";
            this.generalGroupControl.UseDisabledStatePainter = false;
            // 
            // msLabelControl
            // 
            this.msLabelControl.Location = new System.Drawing.Point(250, 82);
            this.msLabelControl.Name = "msLabelControl";
            this.msLabelControl.Size = new System.Drawing.Size(13, 13);
            this.msLabelControl.TabIndex = 7;
            this.msLabelControl.Text = "ms";
            // 
            // autoplayGroupControl
            // 
            this.autoplayGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.autoplayGroupControl.Controls.Add(this.autoplayPanelControl);
            this.autoplayGroupControl.Controls.Add(this.autoplayCheckEdit);
            this.autoplayGroupControl.Location = new System.Drawing.Point(12, 153);
            this.autoplayGroupControl.Name = "autoplayGroupControl";
            this.autoplayGroupControl.Size = new System.Drawing.Size(337, 139);
            this.autoplayGroupControl.TabIndex = 9;
            this.autoplayGroupControl.Text = "Autoplay";
            this.autoplayGroupControl.UseDisabledStatePainter = false;
            // 
            // autoplayPanelControl
            // 
            this.autoplayPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.autoplayPanelControl.Controls.Add(this.maxSpinsPictureEdit);
            this.autoplayPanelControl.Controls.Add(this.winLimitPictureEdit);
            this.autoplayPanelControl.Controls.Add(this.maxSpinsTextEdit);
            this.autoplayPanelControl.Controls.Add(this.currencyWinLimitLabelControl);
            this.autoplayPanelControl.Controls.Add(this.maxSpinsLabelControl);
            this.autoplayPanelControl.Controls.Add(this.winLimitsTextEdit);
            this.autoplayPanelControl.Controls.Add(this.lossLimitsCheckEdit);
            this.autoplayPanelControl.Controls.Add(this.winLimitsCheckEdit);
            this.autoplayPanelControl.Controls.Add(this.lossLimitsTextEdit);
            this.autoplayPanelControl.Controls.Add(this.lossLimitPictureEdit);
            this.autoplayPanelControl.Controls.Add(this.currencyLossLimitLabelControl);
            this.autoplayPanelControl.Location = new System.Drawing.Point(29, 51);
            this.autoplayPanelControl.Name = "autoplayPanelControl";
            this.autoplayPanelControl.Size = new System.Drawing.Size(303, 83);
            this.autoplayPanelControl.TabIndex = 18;
            this.autoplayPanelControl.UseDisabledStatePainter = false;
            // 
            // maxSpinsPictureEdit
            // 
            this.maxSpinsPictureEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.maxSpinsPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.maxSpinsPictureEdit.EditValue = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.maxSpinsPictureEdit.Location = new System.Drawing.Point(278, 5);
            this.maxSpinsPictureEdit.Name = "maxSpinsPictureEdit";
            this.maxSpinsPictureEdit.Properties.AllowFocused = false;
            this.maxSpinsPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.maxSpinsPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.maxSpinsPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.maxSpinsPictureEdit.Properties.ReadOnly = true;
            this.maxSpinsPictureEdit.Properties.ShowMenu = false;
            this.maxSpinsPictureEdit.Size = new System.Drawing.Size(20, 20);
            this.maxSpinsPictureEdit.TabIndex = 18;
            this.maxSpinsPictureEdit.ToolTip = "Use comma to separate values";
            // 
            // winLimitPictureEdit
            // 
            this.winLimitPictureEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.winLimitPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.winLimitPictureEdit.EditValue = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.winLimitPictureEdit.Location = new System.Drawing.Point(278, 57);
            this.winLimitPictureEdit.Name = "winLimitPictureEdit";
            this.winLimitPictureEdit.Properties.AllowFocused = false;
            this.winLimitPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.winLimitPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.winLimitPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.winLimitPictureEdit.Properties.ReadOnly = true;
            this.winLimitPictureEdit.Properties.ShowMenu = false;
            this.winLimitPictureEdit.Size = new System.Drawing.Size(20, 20);
            this.winLimitPictureEdit.TabIndex = 17;
            this.winLimitPictureEdit.ToolTip = "Use comma to separate values";
            // 
            // maxSpinsTextEdit
            // 
            this.maxSpinsTextEdit.Location = new System.Drawing.Point(102, 5);
            this.maxSpinsTextEdit.Name = "maxSpinsTextEdit";
            this.maxSpinsTextEdit.Size = new System.Drawing.Size(144, 20);
            this.maxSpinsTextEdit.TabIndex = 9;
            // 
            // currencyWinLimitLabelControl
            // 
            this.currencyWinLimitLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.currencyWinLimitLabelControl.Location = new System.Drawing.Point(252, 61);
            this.currencyWinLimitLabelControl.Name = "currencyWinLimitLabelControl";
            this.currencyWinLimitLabelControl.Size = new System.Drawing.Size(28, 13);
            this.currencyWinLimitLabelControl.TabIndex = 16;
            this.currencyWinLimitLabelControl.Text = "wallet";
            // 
            // maxSpinsLabelControl
            // 
            this.maxSpinsLabelControl.Location = new System.Drawing.Point(4, 8);
            this.maxSpinsLabelControl.Name = "maxSpinsLabelControl";
            this.maxSpinsLabelControl.Size = new System.Drawing.Size(71, 13);
            this.maxSpinsLabelControl.TabIndex = 8;
            this.maxSpinsLabelControl.Text = "Maximum spins";
            // 
            // winLimitsTextEdit
            // 
            this.winLimitsTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.winLimitsTextEdit.Location = new System.Drawing.Point(102, 57);
            this.winLimitsTextEdit.Name = "winLimitsTextEdit";
            this.winLimitsTextEdit.Size = new System.Drawing.Size(144, 20);
            this.winLimitsTextEdit.TabIndex = 15;
            // 
            // lossLimitsCheckEdit
            // 
            this.lossLimitsCheckEdit.Location = new System.Drawing.Point(3, 32);
            this.lossLimitsCheckEdit.Name = "lossLimitsCheckEdit";
            this.lossLimitsCheckEdit.Properties.AutoWidth = true;
            this.lossLimitsCheckEdit.Properties.Caption = "Total loss limits";
            this.lossLimitsCheckEdit.Size = new System.Drawing.Size(93, 19);
            this.lossLimitsCheckEdit.TabIndex = 10;
            this.lossLimitsCheckEdit.CheckedChanged += new System.EventHandler(this.lossLimitsCheckEdit_CheckedChanged);
            // 
            // winLimitsCheckEdit
            // 
            this.winLimitsCheckEdit.Location = new System.Drawing.Point(3, 58);
            this.winLimitsCheckEdit.Name = "winLimitsCheckEdit";
            this.winLimitsCheckEdit.Properties.AutoWidth = true;
            this.winLimitsCheckEdit.Properties.Caption = "Single win limits";
            this.winLimitsCheckEdit.Size = new System.Drawing.Size(95, 19);
            this.winLimitsCheckEdit.TabIndex = 14;
            this.winLimitsCheckEdit.CheckedChanged += new System.EventHandler(this.winLimitsCheckEdit_CheckedChanged);
            // 
            // lossLimitsTextEdit
            // 
            this.lossLimitsTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lossLimitsTextEdit.Location = new System.Drawing.Point(102, 31);
            this.lossLimitsTextEdit.Name = "lossLimitsTextEdit";
            this.lossLimitsTextEdit.Size = new System.Drawing.Size(144, 20);
            this.lossLimitsTextEdit.TabIndex = 11;
            // 
            // lossLimitPictureEdit
            // 
            this.lossLimitPictureEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lossLimitPictureEdit.Cursor = System.Windows.Forms.Cursors.Default;
            this.lossLimitPictureEdit.EditValue = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info;
            this.lossLimitPictureEdit.Location = new System.Drawing.Point(278, 31);
            this.lossLimitPictureEdit.Name = "lossLimitPictureEdit";
            this.lossLimitPictureEdit.Properties.AllowFocused = false;
            this.lossLimitPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lossLimitPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.lossLimitPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lossLimitPictureEdit.Properties.ReadOnly = true;
            this.lossLimitPictureEdit.Properties.ShowMenu = false;
            this.lossLimitPictureEdit.Size = new System.Drawing.Size(20, 20);
            this.lossLimitPictureEdit.TabIndex = 13;
            this.lossLimitPictureEdit.ToolTip = "Use comma to separate values";
            // 
            // currencyLossLimitLabelControl
            // 
            this.currencyLossLimitLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.currencyLossLimitLabelControl.Location = new System.Drawing.Point(252, 35);
            this.currencyLossLimitLabelControl.Name = "currencyLossLimitLabelControl";
            this.currencyLossLimitLabelControl.Size = new System.Drawing.Size(28, 13);
            this.currencyLossLimitLabelControl.TabIndex = 12;
            this.currencyLossLimitLabelControl.Text = "wallet";
            // 
            // saveSimpleButton
            // 
            this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveSimpleButton.Location = new System.Drawing.Point(193, 304);
            this.saveSimpleButton.Name = "saveSimpleButton";
            this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.saveSimpleButton.TabIndex = 10;
            this.saveSimpleButton.Text = "Save";
            this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelSimpleButton.Location = new System.Drawing.Point(274, 304);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.cancelSimpleButton.TabIndex = 11;
            this.cancelSimpleButton.Text = "Cancel";
            this.cancelSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
            // 
            // validationProvider
            // 
            this.validationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // FugaGameSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(361, 339);
            this.Controls.Add(this.cancelSimpleButton);
            this.Controls.Add(this.saveSimpleButton);
            this.Controls.Add(this.autoplayGroupControl);
            this.Controls.Add(this.generalGroupControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FugaGameSettingsForm";
            this.Text = "Game Parameters";
            this.Load += new System.EventHandler(this.FugaGameSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.payoutPercentComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPlayTimeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleUpCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.autoplayCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generalGroupControl)).EndInit();
            this.generalGroupControl.ResumeLayout(false);
            this.generalGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoplayGroupControl)).EndInit();
            this.autoplayGroupControl.ResumeLayout(false);
            this.autoplayGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoplayPanelControl)).EndInit();
            this.autoplayPanelControl.ResumeLayout(false);
            this.autoplayPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxSpinsPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winLimitPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSpinsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winLimitsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lossLimitsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.winLimitsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lossLimitsTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lossLimitPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl gameNameLabelControl;
        private DevExpress.XtraEditors.LabelControl gameLabelControl;
        private DevExpress.XtraEditors.LabelControl payoutPercentLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit payoutPercentComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl minPlayTimeLabelControl;
        private DevExpress.XtraEditors.TextEdit minPlayTimeTextEdit;
        private DevExpress.XtraEditors.CheckEdit doubleUpCheckEdit;
        private DevExpress.XtraEditors.CheckEdit autoplayCheckEdit;
        private DevExpress.XtraEditors.GroupControl generalGroupControl;
        private DevExpress.XtraEditors.GroupControl autoplayGroupControl;
        private DevExpress.XtraEditors.PictureEdit lossLimitPictureEdit;
        private DevExpress.XtraEditors.LabelControl currencyLossLimitLabelControl;
        private DevExpress.XtraEditors.TextEdit lossLimitsTextEdit;
        private DevExpress.XtraEditors.CheckEdit lossLimitsCheckEdit;
        private DevExpress.XtraEditors.TextEdit maxSpinsTextEdit;
        private DevExpress.XtraEditors.LabelControl maxSpinsLabelControl;
        private DevExpress.XtraEditors.PictureEdit winLimitPictureEdit;
        private DevExpress.XtraEditors.LabelControl currencyWinLimitLabelControl;
        private DevExpress.XtraEditors.TextEdit winLimitsTextEdit;
        private DevExpress.XtraEditors.CheckEdit winLimitsCheckEdit;
        private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
        private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
        private DevExpress.XtraEditors.LabelControl msLabelControl;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;
        private DevExpress.XtraEditors.PanelControl autoplayPanelControl;
        private DevExpress.XtraEditors.PictureEdit maxSpinsPictureEdit;
    }
}
