namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings
{
    partial class EditRegistrationSettingsForAgentAndAffiliateForm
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
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.profileRegistrationSettingsControl = new ProfileRegistrationSettingsControl();
            this.failedLoginActionComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.minPasswordLengTE = new DevExpress.XtraEditors.SpinEdit();
            this.passwordStrengthThresholdComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.activationPeriodSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.emailActivation = new DevExpress.XtraEditors.CheckEdit();
            this.failedLoginThreshold = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.changePasLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.blockPassLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.failedsLoginLI = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.minPasswordLengLC = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emailSettingsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.eMailLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.ActivationPeriodLC = new DevExpress.XtraLayout.LayoutControlItem();
            this.daysLC = new DevExpress.XtraLayout.EmptySpaceItem();
            this.profileLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.registrationSettingsGroup = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.failedLoginActionComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPasswordLengTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordStrengthThresholdComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activationPeriodSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailActivation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.failedLoginThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.changePasLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockPassLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.failedsLoginLI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPasswordLengLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailSettingsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMailLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivationPeriodLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysLC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.registrationSettingsGroup)).BeginInit();
            this.registrationSettingsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(299, 415);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(217, 415);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(50, 20);
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.profileRegistrationSettingsControl);
            this.layoutControlMain.Controls.Add(this.failedLoginActionComboBoxEdit);
            this.layoutControlMain.Controls.Add(this.labelControl1);
            this.layoutControlMain.Controls.Add(this.minPasswordLengTE);
            this.layoutControlMain.Controls.Add(this.passwordStrengthThresholdComboBoxEdit);
            this.layoutControlMain.Controls.Add(this.activationPeriodSpinEdit);
            this.layoutControlMain.Controls.Add(this.emailActivation);
            this.layoutControlMain.Controls.Add(this.failedLoginThreshold);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(2, 20);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.layoutControlGroup1;
            this.layoutControlMain.Size = new System.Drawing.Size(380, 381);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControl1";
            // 
            // profileRegistrationSettingsControl
            // 
            this.profileRegistrationSettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.profileRegistrationSettingsControl.Location = new System.Drawing.Point(2, 98);
            this.profileRegistrationSettingsControl.Name = "profileRegistrationSettingsControl";
            this.profileRegistrationSettingsControl.Size = new System.Drawing.Size(376, 281);
            this.profileRegistrationSettingsControl.TabIndex = 1;
            // 
            // failedLoginActionComboBoxEdit
            // 
            this.failedLoginActionComboBoxEdit.Location = new System.Drawing.Point(8, 74);
            this.failedLoginActionComboBoxEdit.Name = "failedLoginActionComboBoxEdit";
            this.failedLoginActionComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.failedLoginActionComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.failedLoginActionComboBoxEdit.Size = new System.Drawing.Size(113, 20);
            this.failedLoginActionComboBoxEdit.StyleController = this.layoutControlMain;
            this.failedLoginActionComboBoxEdit.TabIndex = 8;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(233, 50);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(145, 20);
            this.labelControl1.StyleController = this.layoutControlMain;
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "symbols";
            // 
            // minPasswordLengTE
            // 
            this.minPasswordLengTE.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.minPasswordLengTE.Location = new System.Drawing.Point(152, 50);
            this.minPasswordLengTE.Name = "minPasswordLengTE";
            this.minPasswordLengTE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.minPasswordLengTE.Properties.DisplayFormat.FormatString = "f0";
            this.minPasswordLengTE.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.minPasswordLengTE.Properties.EditFormat.FormatString = "f0";
            this.minPasswordLengTE.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.minPasswordLengTE.Properties.IsFloatValue = false;
            this.minPasswordLengTE.Properties.Mask.EditMask = "f0";
            this.minPasswordLengTE.Properties.MaxLength = 2;
            this.minPasswordLengTE.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.minPasswordLengTE.Size = new System.Drawing.Size(74, 20);
            this.minPasswordLengTE.StyleController = this.layoutControlMain;
            this.minPasswordLengTE.TabIndex = 4;
            // 
            // passwordStrengthThresholdComboBoxEdit
            // 
            this.passwordStrengthThresholdComboBoxEdit.Location = new System.Drawing.Point(152, 26);
            this.passwordStrengthThresholdComboBoxEdit.Name = "passwordStrengthThresholdComboBoxEdit";
            this.passwordStrengthThresholdComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.passwordStrengthThresholdComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.passwordStrengthThresholdComboBoxEdit.Size = new System.Drawing.Size(82, 20);
            this.passwordStrengthThresholdComboBoxEdit.StyleController = this.layoutControlMain;
            this.passwordStrengthThresholdComboBoxEdit.TabIndex = 2;
            // 
            // activationPeriodSpinEdit
            // 
            this.activationPeriodSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.activationPeriodSpinEdit.Enabled = false;
            this.activationPeriodSpinEdit.Location = new System.Drawing.Point(277, 2);
            this.activationPeriodSpinEdit.Name = "activationPeriodSpinEdit";
            this.activationPeriodSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.activationPeriodSpinEdit.Properties.DisplayFormat.FormatString = "f0";
            this.activationPeriodSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.activationPeriodSpinEdit.Properties.EditFormat.FormatString = "f0";
            this.activationPeriodSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.activationPeriodSpinEdit.Properties.IsFloatValue = false;
            this.activationPeriodSpinEdit.Properties.Mask.EditMask = "f0";
            this.activationPeriodSpinEdit.Properties.MaxLength = 3;
            this.activationPeriodSpinEdit.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.activationPeriodSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.activationPeriodSpinEdit.Size = new System.Drawing.Size(59, 20);
            this.activationPeriodSpinEdit.StyleController = this.layoutControlMain;
            this.activationPeriodSpinEdit.TabIndex = 1;
            // 
            // emailActivation
            // 
            this.emailActivation.Location = new System.Drawing.Point(152, 2);
            this.emailActivation.Name = "emailActivation";
            this.emailActivation.Properties.Caption = "";
            this.emailActivation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.emailActivation.Size = new System.Drawing.Size(35, 19);
            this.emailActivation.StyleController = this.layoutControlMain;
            this.emailActivation.TabIndex = 0;
            this.emailActivation.CheckedChanged += new System.EventHandler(this.emailActivation_CheckedChanged);
            // 
            // failedLoginThreshold
            // 
            this.failedLoginThreshold.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.failedLoginThreshold.Location = new System.Drawing.Point(157, 74);
            this.failedLoginThreshold.Name = "failedLoginThreshold";
            this.failedLoginThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.failedLoginThreshold.Properties.DisplayFormat.FormatString = "f0";
            this.failedLoginThreshold.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.failedLoginThreshold.Properties.EditFormat.FormatString = "f0";
            this.failedLoginThreshold.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.failedLoginThreshold.Properties.IsFloatValue = false;
            this.failedLoginThreshold.Properties.Mask.BeepOnError = true;
            this.failedLoginThreshold.Properties.Mask.EditMask = "f0";
            this.failedLoginThreshold.Properties.Mask.IgnoreMaskBlank = false;
            this.failedLoginThreshold.Properties.Mask.ShowPlaceHolders = false;
            this.failedLoginThreshold.Properties.MaxLength = 2;
            this.failedLoginThreshold.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.failedLoginThreshold.Size = new System.Drawing.Size(69, 20);
            this.failedLoginThreshold.StyleController = this.layoutControlMain;
            this.failedLoginThreshold.TabIndex = 3;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(380, 381);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Registration Settings";
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.changePasLayout,
            this.blockPassLayout,
            this.failedsLoginLI,
            this.emptySpaceItem2,
            this.minPasswordLengLC,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.emailSettingsLayoutControlGroup,
            this.profileLayoutControlItem});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(380, 381);
            this.layoutControlGroup3.Text = "Registration Settings";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // changePasLayout
            // 
            this.changePasLayout.Control = this.failedLoginThreshold;
            this.changePasLayout.CustomizationFormText = "after";
            this.changePasLayout.Location = new System.Drawing.Point(123, 72);
            this.changePasLayout.MaxSize = new System.Drawing.Size(0, 24);
            this.changePasLayout.MinSize = new System.Drawing.Size(1, 24);
            this.changePasLayout.Name = "changePasLayout";
            this.changePasLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.changePasLayout.Size = new System.Drawing.Size(105, 24);
            this.changePasLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.changePasLayout.Text = "after";
            this.changePasLayout.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.changePasLayout.TextSize = new System.Drawing.Size(24, 13);
            this.changePasLayout.TextToControlDistance = 5;
            // 
            // blockPassLayout
            // 
            this.blockPassLayout.Control = this.passwordStrengthThresholdComboBoxEdit;
            this.blockPassLayout.CustomizationFormText = "Block passwords weaker than";
            this.blockPassLayout.Location = new System.Drawing.Point(0, 24);
            this.blockPassLayout.Name = "blockPassLayout";
            this.blockPassLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 2, 2, 2);
            this.blockPassLayout.Size = new System.Drawing.Size(236, 24);
            this.blockPassLayout.Text = "Block passwords weaker than";
            this.blockPassLayout.TextSize = new System.Drawing.Size(141, 13);
            // 
            // failedsLoginLI
            // 
            this.failedsLoginLI.AllowHotTrack = false;
            this.failedsLoginLI.CustomizationFormText = "emptySpaceItem1";
            this.failedsLoginLI.Location = new System.Drawing.Point(228, 72);
            this.failedsLoginLI.MaxSize = new System.Drawing.Size(152, 24);
            this.failedsLoginLI.MinSize = new System.Drawing.Size(1, 24);
            this.failedsLoginLI.Name = "failedsLoginLI";
            this.failedsLoginLI.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.failedsLoginLI.Size = new System.Drawing.Size(152, 24);
            this.failedsLoginLI.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.failedsLoginLI.Text = "failed logins";
            this.failedsLoginLI.TextSize = new System.Drawing.Size(141, 0);
            this.failedsLoginLI.TextVisible = true;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(236, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(144, 24);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // minPasswordLengLC
            // 
            this.minPasswordLengLC.Control = this.minPasswordLengTE;
            this.minPasswordLengLC.CustomizationFormText = "Block passwords shorter than";
            this.minPasswordLengLC.Location = new System.Drawing.Point(0, 48);
            this.minPasswordLengLC.Name = "minPasswordLengLC";
            this.minPasswordLengLC.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 2, 2, 2);
            this.minPasswordLengLC.Size = new System.Drawing.Size(228, 24);
            this.minPasswordLengLC.Text = "Block passwords shorter than";
            this.minPasswordLengLC.TextSize = new System.Drawing.Size(141, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControl1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(228, 48);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(152, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(152, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.layoutControlItem2.Size = new System.Drawing.Size(152, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.failedLoginActionComboBoxEdit;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 2, 2, 2);
            this.layoutControlItem3.Size = new System.Drawing.Size(123, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emailSettingsLayoutControlGroup
            // 
            this.emailSettingsLayoutControlGroup.CustomizationFormText = "emailSettingsLayoutControlGroup";
            this.emailSettingsLayoutControlGroup.GroupBordersVisible = false;
            this.emailSettingsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.eMailLayout,
            this.ActivationPeriodLC,
            this.daysLC});
            this.emailSettingsLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.emailSettingsLayoutControlGroup.Name = "emailSettingsLayoutControlGroup";
            this.emailSettingsLayoutControlGroup.Size = new System.Drawing.Size(380, 24);
            // 
            // eMailLayout
            // 
            this.eMailLayout.Control = this.emailActivation;
            this.eMailLayout.CustomizationFormText = "layoutControlItem1";
            this.eMailLayout.Location = new System.Drawing.Point(0, 0);
            this.eMailLayout.Name = "eMailLayout";
            this.eMailLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(8, 2, 2, 2);
            this.eMailLayout.Size = new System.Drawing.Size(189, 24);
            this.eMailLayout.Text = "Email Activation";
            this.eMailLayout.TextSize = new System.Drawing.Size(141, 13);
            // 
            // ActivationPeriodLC
            // 
            this.ActivationPeriodLC.Control = this.activationPeriodSpinEdit;
            this.ActivationPeriodLC.CustomizationFormText = "layoutControlItem1";
            this.ActivationPeriodLC.Location = new System.Drawing.Point(189, 0);
            this.ActivationPeriodLC.Name = "ActivationPeriodLC";
            this.ActivationPeriodLC.Size = new System.Drawing.Size(149, 24);
            this.ActivationPeriodLC.Text = "Activation Period";
            this.ActivationPeriodLC.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.ActivationPeriodLC.TextSize = new System.Drawing.Size(81, 13);
            this.ActivationPeriodLC.TextToControlDistance = 5;
            // 
            // daysLC
            // 
            this.daysLC.AllowHotTrack = false;
            this.daysLC.CustomizationFormText = "days";
            this.daysLC.Location = new System.Drawing.Point(338, 0);
            this.daysLC.Name = "daysLC";
            this.daysLC.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.daysLC.Size = new System.Drawing.Size(42, 24);
            this.daysLC.Text = "days";
            this.daysLC.TextSize = new System.Drawing.Size(141, 0);
            this.daysLC.TextVisible = true;
            // 
            // profileLayoutControlItem
            // 
            this.profileLayoutControlItem.Control = this.profileRegistrationSettingsControl;
            this.profileLayoutControlItem.CustomizationFormText = "profileLayoutControlItem";
            this.profileLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.profileLayoutControlItem.Name = "profileLayoutControlItem";
            this.profileLayoutControlItem.Size = new System.Drawing.Size(380, 285);
            this.profileLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.profileLayoutControlItem.TextVisible = false;
            // 
            // registrationSettingsGroup
            // 
            this.registrationSettingsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.registrationSettingsGroup.Controls.Add(this.layoutControlMain);
            this.registrationSettingsGroup.Location = new System.Drawing.Point(0, 0);
            this.registrationSettingsGroup.Name = "registrationSettingsGroup";
            this.registrationSettingsGroup.Size = new System.Drawing.Size(384, 403);
            this.registrationSettingsGroup.TabIndex = 0;
            this.registrationSettingsGroup.Text = "Registration Settings";
            // 
            // EditRegistrationSettingsForAgentAndAffiliateForm
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 448);
            this.Controls.Add(this.registrationSettingsGroup);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.Name = "EditRegistrationSettingsForAgentAndAffiliateForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Edit Registration Settings";
            this.Load += new System.EventHandler(this.EditRegistrationSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.failedLoginActionComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPasswordLengTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordStrengthThresholdComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activationPeriodSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailActivation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.failedLoginThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.changePasLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockPassLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.failedsLoginLI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minPasswordLengLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailSettingsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eMailLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivationPeriodLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.daysLC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.registrationSettingsGroup)).EndInit();
            this.registrationSettingsGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private ProfileRegistrationSettingsControl profileRegistrationSettingsControl;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraEditors.SpinEdit minPasswordLengTE;
        private DevExpress.XtraEditors.ComboBoxEdit passwordStrengthThresholdComboBoxEdit;
        private DevExpress.XtraEditors.SpinEdit failedLoginThreshold;
        private DevExpress.XtraEditors.SpinEdit activationPeriodSpinEdit;
        private DevExpress.XtraEditors.CheckEdit emailActivation;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem eMailLayout;
        private DevExpress.XtraLayout.LayoutControlItem changePasLayout;
        private DevExpress.XtraLayout.LayoutControlItem ActivationPeriodLC;
        private DevExpress.XtraLayout.EmptySpaceItem daysLC;
        private DevExpress.XtraLayout.LayoutControlItem minPasswordLengLC;
        private DevExpress.XtraLayout.LayoutControlItem blockPassLayout;
        private DevExpress.XtraLayout.EmptySpaceItem failedsLoginLI;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.GroupControl registrationSettingsGroup;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ComboBoxEdit failedLoginActionComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup emailSettingsLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem profileLayoutControlItem;
    }
}
