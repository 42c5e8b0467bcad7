namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
    internal partial class RemoteSystemForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.sendConverterBalanceInComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.sendBalanceInRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.integrationTypeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.webserviceUrlTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.websiteUrlTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.passwordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.loginTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.defaultCurrencyComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.currenciesCheckedComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.remoteSystemLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.remoteSystemLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.currenciesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.defaultCurrencyLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.websiteUrlLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.webserviceUrlLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.integrationTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.loginLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.passwordLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.sendBalanceInLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.sendConvertedBalanceInLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sendConverterBalanceInComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendBalanceInRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.webserviceUrlTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.websiteUrlTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultCurrencyComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currenciesCheckedComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remoteSystemLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currenciesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultCurrencyLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.websiteUrlLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.webserviceUrlLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integrationTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendBalanceInLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendConvertedBalanceInLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl.Controls.Add(this.sendConverterBalanceInComboBoxEdit);
            this.layoutControl.Controls.Add(this.sendBalanceInRadioGroup);
            this.layoutControl.Controls.Add(this.integrationTypeLabelControl);
            this.layoutControl.Controls.Add(this.webserviceUrlTextEdit);
            this.layoutControl.Controls.Add(this.websiteUrlTextEdit);
            this.layoutControl.Controls.Add(this.passwordTextEdit);
            this.layoutControl.Controls.Add(this.loginTextEdit);
            this.layoutControl.Controls.Add(this.defaultCurrencyComboBoxEdit);
            this.layoutControl.Controls.Add(this.currenciesCheckedComboBoxEdit);
            this.layoutControl.Controls.Add(this.remoteSystemLabelControl);
            this.layoutControl.Location = new System.Drawing.Point(2, 2);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(420, 292);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl";
            // 
            // sendConverterBalanceInComboBoxEdit
            // 
            this.sendConverterBalanceInComboBoxEdit.Location = new System.Drawing.Point(123, 212);
            this.sendConverterBalanceInComboBoxEdit.Name = "sendConverterBalanceInComboBoxEdit";
            this.sendConverterBalanceInComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.sendConverterBalanceInComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.sendConverterBalanceInComboBoxEdit.Size = new System.Drawing.Size(285, 20);
            this.sendConverterBalanceInComboBoxEdit.StyleController = this.layoutControl;
            this.sendConverterBalanceInComboBoxEdit.TabIndex = 10;
            // 
            // sendBalanceInRadioGroup
            // 
            this.sendBalanceInRadioGroup.Location = new System.Drawing.Point(123, 156);
            this.sendBalanceInRadioGroup.Name = "sendBalanceInRadioGroup";
            this.sendBalanceInRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.sendBalanceInRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.sendBalanceInRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.sendBalanceInRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "player's preferred wallet"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "system's default currency")});
            this.sendBalanceInRadioGroup.Size = new System.Drawing.Size(285, 52);
            this.sendBalanceInRadioGroup.StyleController = this.layoutControl;
            this.sendBalanceInRadioGroup.TabIndex = 7;
            // 
            // integrationTypeLabelControl
            // 
            this.integrationTypeLabelControl.Location = new System.Drawing.Point(123, 36);
            this.integrationTypeLabelControl.Name = "integrationTypeLabelControl";
            this.integrationTypeLabelControl.Size = new System.Drawing.Size(285, 20);
            this.integrationTypeLabelControl.StyleController = this.layoutControl;
            this.integrationTypeLabelControl.TabIndex = 1;
            this.integrationTypeLabelControl.Text = "integrationType";
            // 
            // webserviceUrlTextEdit
            // 
            this.webserviceUrlTextEdit.Location = new System.Drawing.Point(123, 260);
            this.webserviceUrlTextEdit.Name = "webserviceUrlTextEdit";
            this.webserviceUrlTextEdit.Size = new System.Drawing.Size(285, 20);
            this.webserviceUrlTextEdit.StyleController = this.layoutControl;
            this.webserviceUrlTextEdit.TabIndex = 9;
            // 
            // websiteUrlTextEdit
            // 
            this.websiteUrlTextEdit.Location = new System.Drawing.Point(123, 236);
            this.websiteUrlTextEdit.Name = "websiteUrlTextEdit";
            this.websiteUrlTextEdit.Size = new System.Drawing.Size(285, 20);
            this.websiteUrlTextEdit.StyleController = this.layoutControl;
            this.websiteUrlTextEdit.TabIndex = 8;
            // 
            // passwordTextEdit
            // 
            this.passwordTextEdit.Location = new System.Drawing.Point(123, 84);
            this.passwordTextEdit.Name = "passwordTextEdit";
            this.passwordTextEdit.Size = new System.Drawing.Size(285, 20);
            this.passwordTextEdit.StyleController = this.layoutControl;
            this.passwordTextEdit.TabIndex = 4;
            // 
            // loginTextEdit
            // 
            this.loginTextEdit.Location = new System.Drawing.Point(123, 60);
            this.loginTextEdit.Name = "loginTextEdit";
            this.loginTextEdit.Size = new System.Drawing.Size(285, 20);
            this.loginTextEdit.StyleController = this.layoutControl;
            this.loginTextEdit.TabIndex = 3;
            // 
            // defaultCurrencyComboBoxEdit
            // 
            this.defaultCurrencyComboBoxEdit.Location = new System.Drawing.Point(123, 132);
            this.defaultCurrencyComboBoxEdit.Name = "defaultCurrencyComboBoxEdit";
            this.defaultCurrencyComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.defaultCurrencyComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.defaultCurrencyComboBoxEdit.Size = new System.Drawing.Size(285, 20);
            this.defaultCurrencyComboBoxEdit.StyleController = this.layoutControl;
            this.defaultCurrencyComboBoxEdit.TabIndex = 6;
            this.defaultCurrencyComboBoxEdit.EditValueChanged += new System.EventHandler(this.defaultCurrencyComboBoxEdit_EditValueChanged);
            this.defaultCurrencyComboBoxEdit.Validated += new System.EventHandler(this.edit_Validated);
            // 
            // currenciesCheckedComboBoxEdit
            // 
            this.currenciesCheckedComboBoxEdit.Location = new System.Drawing.Point(123, 108);
            this.currenciesCheckedComboBoxEdit.Name = "currenciesCheckedComboBoxEdit";
            this.currenciesCheckedComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.currenciesCheckedComboBoxEdit.Size = new System.Drawing.Size(285, 20);
            this.currenciesCheckedComboBoxEdit.StyleController = this.layoutControl;
            this.currenciesCheckedComboBoxEdit.TabIndex = 5;
            this.currenciesCheckedComboBoxEdit.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.currenciesCheckedComboBoxEdit_CloseUp);
            this.currenciesCheckedComboBoxEdit.Validated += new System.EventHandler(this.edit_Validated);
            // 
            // remoteSystemLabelControl
            // 
            this.remoteSystemLabelControl.Location = new System.Drawing.Point(123, 12);
            this.remoteSystemLabelControl.Name = "remoteSystemLabelControl";
            this.remoteSystemLabelControl.Size = new System.Drawing.Size(285, 20);
            this.remoteSystemLabelControl.StyleController = this.layoutControl;
            this.remoteSystemLabelControl.TabIndex = 0;
            this.remoteSystemLabelControl.Text = "remoteSystem";
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.remoteSystemLayoutControlItem,
            this.currenciesLayoutControlItem,
            this.defaultCurrencyLayoutControlItem,
            this.websiteUrlLayoutControlItem,
            this.webserviceUrlLayoutControlItem,
            this.integrationTypeLayoutControlItem,
            this.loginLayoutControlItem,
            this.passwordLayoutControlItem,
            this.sendBalanceInLayoutControlItem,
            this.sendConvertedBalanceInLayoutControlItem});
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Size = new System.Drawing.Size(420, 292);
            this.layoutControlGroup.TextVisible = false;
            // 
            // remoteSystemLayoutControlItem
            // 
            this.remoteSystemLayoutControlItem.Control = this.remoteSystemLabelControl;
            this.remoteSystemLayoutControlItem.CustomizationFormText = "Remote System:";
            this.remoteSystemLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.remoteSystemLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.remoteSystemLayoutControlItem.MinSize = new System.Drawing.Size(237, 24);
            this.remoteSystemLayoutControlItem.Name = "remoteSystemLayoutControlItem";
            this.remoteSystemLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.remoteSystemLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.remoteSystemLayoutControlItem.Text = "Remote System:";
            this.remoteSystemLayoutControlItem.TextSize = new System.Drawing.Size(108, 13);
            // 
            // currenciesLayoutControlItem
            // 
            this.currenciesLayoutControlItem.Control = this.currenciesCheckedComboBoxEdit;
            this.currenciesLayoutControlItem.CustomizationFormText = "Supported Currencies";
            this.currenciesLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.currenciesLayoutControlItem.Name = "currenciesLayoutControlItem";
            this.currenciesLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.currenciesLayoutControlItem.Text = "Supported Currencies:";
            this.currenciesLayoutControlItem.TextSize = new System.Drawing.Size(108, 13);
            // 
            // defaultCurrencyLayoutControlItem
            // 
            this.defaultCurrencyLayoutControlItem.Control = this.defaultCurrencyComboBoxEdit;
            this.defaultCurrencyLayoutControlItem.CustomizationFormText = "Default Currency";
            this.defaultCurrencyLayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this.defaultCurrencyLayoutControlItem.Name = "defaultCurrencyLayoutControlItem";
            this.defaultCurrencyLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.defaultCurrencyLayoutControlItem.Text = "Default Currency:";
            this.defaultCurrencyLayoutControlItem.TextSize = new System.Drawing.Size(108, 13);
            // 
            // websiteUrlLayoutControlItem
            // 
            this.websiteUrlLayoutControlItem.Control = this.websiteUrlTextEdit;
            this.websiteUrlLayoutControlItem.CustomizationFormText = "Website URL:";
            this.websiteUrlLayoutControlItem.Location = new System.Drawing.Point(0, 224);
            this.websiteUrlLayoutControlItem.Name = "websiteUrlLayoutControlItem";
            this.websiteUrlLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.websiteUrlLayoutControlItem.Text = "Website URL:";
            this.websiteUrlLayoutControlItem.TextSize = new System.Drawing.Size(108, 13);
            // 
            // webserviceUrlLayoutControlItem
            // 
            this.webserviceUrlLayoutControlItem.Control = this.webserviceUrlTextEdit;
            this.webserviceUrlLayoutControlItem.CustomizationFormText = "Webservice URL:";
            this.webserviceUrlLayoutControlItem.Location = new System.Drawing.Point(0, 248);
            this.webserviceUrlLayoutControlItem.Name = "webserviceUrlLayoutControlItem";
            this.webserviceUrlLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.webserviceUrlLayoutControlItem.Text = "Webservice URL:";
            this.webserviceUrlLayoutControlItem.TextSize = new System.Drawing.Size(108, 13);
            // 
            // integrationTypeLayoutControlItem
            // 
            this.integrationTypeLayoutControlItem.Control = this.integrationTypeLabelControl;
            this.integrationTypeLayoutControlItem.CustomizationFormText = "Integration Type";
            this.integrationTypeLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.integrationTypeLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.integrationTypeLayoutControlItem.MinSize = new System.Drawing.Size(244, 24);
            this.integrationTypeLayoutControlItem.Name = "integrationTypeLayoutControlItem";
            this.integrationTypeLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.integrationTypeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.integrationTypeLayoutControlItem.Text = "Integration Type:";
            this.integrationTypeLayoutControlItem.TextSize = new System.Drawing.Size(108, 13);
            // 
            // loginLayoutControlItem
            // 
            this.loginLayoutControlItem.Control = this.loginTextEdit;
            this.loginLayoutControlItem.CustomizationFormText = "Login:";
            this.loginLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.loginLayoutControlItem.Name = "loginLayoutControlItem";
            this.loginLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.loginLayoutControlItem.Text = "Login:";
            this.loginLayoutControlItem.TextSize = new System.Drawing.Size(108, 13);
            // 
            // passwordLayoutControlItem
            // 
            this.passwordLayoutControlItem.Control = this.passwordTextEdit;
            this.passwordLayoutControlItem.CustomizationFormText = "Password:";
            this.passwordLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.passwordLayoutControlItem.Name = "passwordLayoutControlItem";
            this.passwordLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.passwordLayoutControlItem.Text = "Password:";
            this.passwordLayoutControlItem.TextSize = new System.Drawing.Size(108, 13);
            // 
            // sendBalanceInLayoutControlItem
            // 
            this.sendBalanceInLayoutControlItem.Control = this.sendBalanceInRadioGroup;
            this.sendBalanceInLayoutControlItem.CustomizationFormText = "Send Balance in:";
            this.sendBalanceInLayoutControlItem.Location = new System.Drawing.Point(0, 144);
            this.sendBalanceInLayoutControlItem.Name = "sendBalanceInLayoutControlItem";
            this.sendBalanceInLayoutControlItem.Size = new System.Drawing.Size(400, 56);
            this.sendBalanceInLayoutControlItem.Text = "Send Balance in:";
            this.sendBalanceInLayoutControlItem.TextSize = new System.Drawing.Size(108, 13);
            // 
            // sendConvertedBalanceInLayoutControlItem
            // 
            this.sendConvertedBalanceInLayoutControlItem.Control = this.sendConverterBalanceInComboBoxEdit;
            this.sendConvertedBalanceInLayoutControlItem.Location = new System.Drawing.Point(0, 200);
            this.sendConvertedBalanceInLayoutControlItem.Name = "sendConvertedBalanceInLayoutControlItem";
            this.sendConvertedBalanceInLayoutControlItem.Size = new System.Drawing.Size(400, 24);
            this.sendConvertedBalanceInLayoutControlItem.Text = "Send Balance in:";
            this.sendConvertedBalanceInLayoutControlItem.TextSize = new System.Drawing.Size(108, 13);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(256, 300);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelSimpleButton.Location = new System.Drawing.Point(337, 300);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.cancelSimpleButton.TabIndex = 2;
            this.cancelSimpleButton.Text = "Cancel";
            this.cancelSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
            // 
            // dxValidationProvider
            // 
            this.dxValidationProvider.ValidateHiddenControls = false;
            // 
            // RemoteSystemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 333);
            this.Controls.Add(this.cancelSimpleButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.layoutControl);
            this.MaximizeBox = false;
            this.Name = "RemoteSystemForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Edit Remote System Parameters";
            this.Load += new System.EventHandler(this.RemoteSystemForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sendConverterBalanceInComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendBalanceInRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.webserviceUrlTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.websiteUrlTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultCurrencyComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currenciesCheckedComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remoteSystemLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currenciesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultCurrencyLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.websiteUrlLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.webserviceUrlLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integrationTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendBalanceInLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendConvertedBalanceInLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
        private DevExpress.XtraEditors.TextEdit webserviceUrlTextEdit;
        private DevExpress.XtraEditors.TextEdit websiteUrlTextEdit;
        private DevExpress.XtraEditors.TextEdit passwordTextEdit;
        private DevExpress.XtraEditors.TextEdit loginTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit defaultCurrencyComboBoxEdit;
        private DevExpress.XtraEditors.CheckedComboBoxEdit currenciesCheckedComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl remoteSystemLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem remoteSystemLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem currenciesLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem defaultCurrencyLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem loginLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem passwordLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem websiteUrlLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem webserviceUrlLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl integrationTypeLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem integrationTypeLayoutControlItem;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private DevExpress.XtraEditors.RadioGroup sendBalanceInRadioGroup;
        private DevExpress.XtraLayout.LayoutControlItem sendBalanceInLayoutControlItem;
        private DevExpress.XtraEditors.ComboBoxEdit sendConverterBalanceInComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem sendConvertedBalanceInLayoutControlItem;
    }
}
