namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList
{
    partial class GameMachineForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton saveButton;

        private DevExpress.XtraEditors.SimpleButton cancelButton;

        private DevExpress.XtraEditors.GroupControl groupControl;

        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;

        private DevExpress.XtraEditors.CheckEdit jackpotCheckEdit;

        private DevExpress.XtraEditors.PanelControl jackpotPanelControl;

        private DevExpress.XtraEditors.LabelControl labelControl1;

        private DevExpress.XtraEditors.LabelControl faceLabelControl;

        private DevExpress.XtraEditors.ComboBoxEdit faceComboBoxEdit;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            this.hideAvailabilityPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.availabilityPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.availabilityTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.availabilityTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gameComboBox = new Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl.GroupedComboBoxControl();
            this.machineNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.gameLabel = new DevExpress.XtraEditors.LabelControl();
            this.bankAmountEdit = new DevExpress.XtraEditors.TextEdit();
            this.bankAmountLabel = new DevExpress.XtraEditors.LabelControl();
            this.machineNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.payoutPercentPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.coinLabel = new DevExpress.XtraEditors.LabelControl();
            this.coinComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.payouttSelectRG = new DevExpress.XtraEditors.RadioGroup();
            this.weightTableCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.faceLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.faceComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.jackpotPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.jackpotCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hideAvailabilityPanelControl)).BeginInit();
            this.hideAvailabilityPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.availabilityPanelControl)).BeginInit();
            this.availabilityPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.availabilityTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAmountEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutPercentPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.payouttSelectRG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weightTableCombo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.faceComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jackpotPanelControl)).BeginInit();
            this.jackpotPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jackpotCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(211, 280);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(292, 280);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // groupControl
            // 
            this.groupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl.Controls.Add(this.hideAvailabilityPanelControl);
            this.groupControl.Controls.Add(this.faceLabelControl);
            this.groupControl.Controls.Add(this.faceComboBoxEdit);
            this.groupControl.Controls.Add(this.jackpotPanelControl);
            this.groupControl.Location = new System.Drawing.Point(12, 8);
            this.groupControl.Name = "groupControl";
            this.groupControl.ShowCaption = false;
            this.groupControl.Size = new System.Drawing.Size(357, 264);
            this.groupControl.TabIndex = 0;
            // 
            // hideAvailabilityPanelControl
            // 
            this.hideAvailabilityPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hideAvailabilityPanelControl.Controls.Add(this.availabilityPanelControl);
            this.hideAvailabilityPanelControl.Controls.Add(this.gameComboBox);
            this.hideAvailabilityPanelControl.Controls.Add(this.machineNameLabel);
            this.hideAvailabilityPanelControl.Controls.Add(this.gameLabel);
            this.hideAvailabilityPanelControl.Controls.Add(this.bankAmountEdit);
            this.hideAvailabilityPanelControl.Controls.Add(this.bankAmountLabel);
            this.hideAvailabilityPanelControl.Controls.Add(this.machineNameEdit);
            this.hideAvailabilityPanelControl.Controls.Add(this.payoutPercentPanelControl);
            this.hideAvailabilityPanelControl.Controls.Add(this.coinLabel);
            this.hideAvailabilityPanelControl.Controls.Add(this.coinComboBoxEdit);
            this.hideAvailabilityPanelControl.Controls.Add(this.payouttSelectRG);
            this.hideAvailabilityPanelControl.Controls.Add(this.weightTableCombo);
            this.hideAvailabilityPanelControl.Location = new System.Drawing.Point(1, 33);
            this.hideAvailabilityPanelControl.Name = "hideAvailabilityPanelControl";
            this.hideAvailabilityPanelControl.Size = new System.Drawing.Size(355, 199);
            this.hideAvailabilityPanelControl.TabIndex = 22;
            // 
            // availabilityPanelControl
            // 
            this.availabilityPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.availabilityPanelControl.Controls.Add(this.availabilityTypeLabelControl);
            this.availabilityPanelControl.Controls.Add(this.availabilityTypeComboBoxEdit);
            this.availabilityPanelControl.Location = new System.Drawing.Point(1, 2);
            this.availabilityPanelControl.Name = "availabilityPanelControl";
            this.availabilityPanelControl.Size = new System.Drawing.Size(353, 26);
            this.availabilityPanelControl.TabIndex = 18;
            // 
            // availabilityTypeLabelControl
            // 
            this.availabilityTypeLabelControl.Location = new System.Drawing.Point(13, 6);
            this.availabilityTypeLabelControl.Name = "availabilityTypeLabelControl";
            this.availabilityTypeLabelControl.Size = new System.Drawing.Size(76, 13);
            this.availabilityTypeLabelControl.TabIndex = 2;
            this.availabilityTypeLabelControl.Text = "Availability type";
            // 
            // availabilityTypeComboBoxEdit
            // 
            this.availabilityTypeComboBoxEdit.Location = new System.Drawing.Point(168, 3);
            this.availabilityTypeComboBoxEdit.Name = "availabilityTypeComboBoxEdit";
            this.availabilityTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.availabilityTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.availabilityTypeComboBoxEdit.Size = new System.Drawing.Size(172, 20);
            this.availabilityTypeComboBoxEdit.TabIndex = 3;
            // 
            // gameComboBox
            // 
            this.gameComboBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.gameComboBox.Location = new System.Drawing.Point(169, 34);
            this.gameComboBox.Name = "gameComboBox";
            this.gameComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gameComboBox.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Return);
            this.gameComboBox.Size = new System.Drawing.Size(172, 20);
            this.gameComboBox.TabIndex = 5;
            this.gameComboBox.EditValueChanged += new System.EventHandler(this.gameComboBox_SelectedIndexChanged);
            // 
            // machineNameLabel
            // 
            this.machineNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.machineNameLabel.Location = new System.Drawing.Point(14, 64);
            this.machineNameLabel.Name = "machineNameLabel";
            this.machineNameLabel.Size = new System.Drawing.Size(99, 13);
            this.machineNameLabel.TabIndex = 6;
            this.machineNameLabel.Text = "Game Machine Name";
            // 
            // gameLabel
            // 
            this.gameLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.gameLabel.Location = new System.Drawing.Point(14, 37);
            this.gameLabel.Name = "gameLabel";
            this.gameLabel.Size = new System.Drawing.Size(27, 13);
            this.gameLabel.TabIndex = 4;
            this.gameLabel.Text = "Game";
            // 
            // bankAmountEdit
            // 
            this.bankAmountEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bankAmountEdit.Location = new System.Drawing.Point(169, 168);
            this.bankAmountEdit.Name = "bankAmountEdit";
            this.bankAmountEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.bankAmountEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bankAmountEdit.Size = new System.Drawing.Size(172, 20);
            this.bankAmountEdit.TabIndex = 16;
            // 
            // bankAmountLabel
            // 
            this.bankAmountLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.bankAmountLabel.Location = new System.Drawing.Point(15, 171);
            this.bankAmountLabel.Name = "bankAmountLabel";
            this.bankAmountLabel.Size = new System.Drawing.Size(124, 13);
            this.bankAmountLabel.TabIndex = 15;
            this.bankAmountLabel.Text = "Game Bank Amount, chips";
            // 
            // machineNameEdit
            // 
            this.machineNameEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.machineNameEdit.Location = new System.Drawing.Point(169, 61);
            this.machineNameEdit.Name = "machineNameEdit";
            this.machineNameEdit.Size = new System.Drawing.Size(172, 20);
            this.machineNameEdit.TabIndex = 7;
            // 
            // payoutPercentPanelControl
            // 
            this.payoutPercentPanelControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.payoutPercentPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.payoutPercentPanelControl.Location = new System.Drawing.Point(169, 142);
            this.payoutPercentPanelControl.Name = "payoutPercentPanelControl";
            this.payoutPercentPanelControl.Size = new System.Drawing.Size(172, 22);
            this.payoutPercentPanelControl.TabIndex = 14;
            // 
            // coinLabel
            // 
            this.coinLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.coinLabel.Location = new System.Drawing.Point(15, 92);
            this.coinLabel.Name = "coinLabel";
            this.coinLabel.Size = new System.Drawing.Size(50, 13);
            this.coinLabel.TabIndex = 8;
            this.coinLabel.Text = "Coin Value";
            // 
            // coinComboBoxEdit
            // 
            this.coinComboBoxEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.coinComboBoxEdit.Location = new System.Drawing.Point(169, 89);
            this.coinComboBoxEdit.Name = "coinComboBoxEdit";
            this.coinComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.coinComboBoxEdit.Properties.DisplayFormat.FormatString = "g3";
            this.coinComboBoxEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.coinComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.coinComboBoxEdit.Size = new System.Drawing.Size(172, 20);
            this.coinComboBoxEdit.TabIndex = 9;
            // 
            // payouttSelectRG
            // 
            this.payouttSelectRG.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.payouttSelectRG.Location = new System.Drawing.Point(10, 112);
            this.payouttSelectRG.Name = "payouttSelectRG";
            this.payouttSelectRG.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.payouttSelectRG.Properties.Appearance.Options.UseBackColor = true;
            this.payouttSelectRG.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.payouttSelectRG.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Weight Table"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Game Payout %")});
            this.payouttSelectRG.Size = new System.Drawing.Size(153, 54);
            this.payouttSelectRG.TabIndex = 12;
            this.payouttSelectRG.SelectedIndexChanged += new System.EventHandler(this.payouttSelectRG_SelectedIndexChanged);
            // 
            // weightTableCombo
            // 
            this.weightTableCombo.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.weightTableCombo.Location = new System.Drawing.Point(169, 116);
            this.weightTableCombo.Name = "weightTableCombo";
            this.weightTableCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.weightTableCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.weightTableCombo.Size = new System.Drawing.Size(172, 20);
            this.weightTableCombo.TabIndex = 13;
            // 
            // faceLabelControl
            // 
            this.faceLabelControl.Location = new System.Drawing.Point(15, 15);
            this.faceLabelControl.Name = "faceLabelControl";
            this.faceLabelControl.Size = new System.Drawing.Size(23, 13);
            this.faceLabelControl.TabIndex = 0;
            this.faceLabelControl.Text = "Face";
            // 
            // faceComboBoxEdit
            // 
            this.faceComboBoxEdit.Location = new System.Drawing.Point(170, 12);
            this.faceComboBoxEdit.Name = "faceComboBoxEdit";
            this.faceComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.faceComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.faceComboBoxEdit.Size = new System.Drawing.Size(172, 20);
            this.faceComboBoxEdit.TabIndex = 1;
            // 
            // jackpotPanelControl
            // 
            this.jackpotPanelControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.jackpotPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.jackpotPanelControl.Controls.Add(this.labelControl1);
            this.jackpotPanelControl.Controls.Add(this.jackpotCheckEdit);
            this.jackpotPanelControl.Location = new System.Drawing.Point(1, 232);
            this.jackpotPanelControl.Name = "jackpotPanelControl";
            this.jackpotPanelControl.Size = new System.Drawing.Size(355, 30);
            this.jackpotPanelControl.TabIndex = 17;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(64, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Jackpot Used";
            // 
            // jackpotCheckEdit
            // 
            this.jackpotCheckEdit.Location = new System.Drawing.Point(168, -3);
            this.jackpotCheckEdit.Name = "jackpotCheckEdit";
            this.jackpotCheckEdit.Properties.Caption = "";
            this.jackpotCheckEdit.Size = new System.Drawing.Size(19, 20);
            this.jackpotCheckEdit.TabIndex = 1;
            // 
            // GameMachineForm
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 315);
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.Name = "GameMachineForm";
            this.Text = "GameMachineForm";
            this.Load += new System.EventHandler(this.GameMachineForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.groupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hideAvailabilityPanelControl)).EndInit();
            this.hideAvailabilityPanelControl.ResumeLayout(false);
            this.hideAvailabilityPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.availabilityPanelControl)).EndInit();
            this.availabilityPanelControl.ResumeLayout(false);
            this.availabilityPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.availabilityTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gameComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bankAmountEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payoutPercentPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coinComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.payouttSelectRG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weightTableCombo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.faceComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jackpotPanelControl)).EndInit();
            this.jackpotPanelControl.ResumeLayout(false);
            this.jackpotPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jackpotCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl hideAvailabilityPanelControl;
        private DevExpress.XtraEditors.ComboBoxEdit availabilityTypeComboBoxEdit;
        private Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl.GroupedComboBoxControl gameComboBox;
        private DevExpress.XtraEditors.LabelControl availabilityTypeLabelControl;
        private DevExpress.XtraEditors.TextEdit bankAmountEdit;
        private DevExpress.XtraEditors.PanelControl payoutPercentPanelControl;
        private DevExpress.XtraEditors.PanelControl availabilityPanelControl;
        private DevExpress.XtraEditors.ComboBoxEdit coinComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit weightTableCombo;
        private DevExpress.XtraEditors.RadioGroup payouttSelectRG;
        private DevExpress.XtraEditors.LabelControl coinLabel;
        private DevExpress.XtraEditors.TextEdit machineNameEdit;
        private DevExpress.XtraEditors.LabelControl bankAmountLabel;
        private DevExpress.XtraEditors.LabelControl gameLabel;
        private DevExpress.XtraEditors.LabelControl machineNameLabel;
    }
}
