namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions
{
    partial class PlayerGroupActionForm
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
            this.components = new System.ComponentModel.Container();
            this.triggerLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.actionTriggerTypesComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.actionGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cpTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.warningLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.playerGroupComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.singleBonusSettingControl = new SingleBonusSettingControl();
            this.emailTemplatesControl = new Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboBoxViewControl();
            this.addBonusHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.playerStatusPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.playerStatusComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.toLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.actionTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.actionTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.bonusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.controlsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.addBonusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.playerStatusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.playerGroupLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.templatesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.warningLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.resetCpCountersLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.actionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.conditionsControl = new Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.XtraConditionsControl();
            this.conditionsLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.validationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.toCpLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.actionTriggerTypesComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionGroupControl)).BeginInit();
            this.actionGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cpTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerGroupComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addBonusHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerStatusPanelControl)).BeginInit();
            this.playerStatusPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.playerStatusComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionTypeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addBonusLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerStatusLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerGroupLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.templatesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resetCpCountersLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // triggerLabelControl
            // 
            this.triggerLabelControl.Location = new System.Drawing.Point(12, 32);
            this.triggerLabelControl.Name = "triggerLabelControl";
            this.triggerLabelControl.Size = new System.Drawing.Size(34, 13);
            this.triggerLabelControl.TabIndex = 0;
            this.triggerLabelControl.Text = "Trigger";
            // 
            // actionTriggerTypesComboBoxEdit
            // 
            this.actionTriggerTypesComboBoxEdit.Location = new System.Drawing.Point(52, 29);
            this.actionTriggerTypesComboBoxEdit.Name = "actionTriggerTypesComboBoxEdit";
            this.actionTriggerTypesComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.actionTriggerTypesComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.actionTriggerTypesComboBoxEdit.Size = new System.Drawing.Size(94, 20);
            this.actionTriggerTypesComboBoxEdit.TabIndex = 1;
            // 
            // actionGroupControl
            // 
            this.actionGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.actionGroupControl.Controls.Add(this.layoutControl);
            this.actionGroupControl.Controls.Add(this.actionLabelControl);
            this.actionGroupControl.Controls.Add(this.conditionsControl);
            this.actionGroupControl.Controls.Add(this.conditionsLabelControl);
            this.actionGroupControl.Controls.Add(this.actionTriggerTypesComboBoxEdit);
            this.actionGroupControl.Controls.Add(this.triggerLabelControl);
            this.actionGroupControl.Location = new System.Drawing.Point(12, 12);
            this.actionGroupControl.Name = "actionGroupControl";
            this.actionGroupControl.Size = new System.Drawing.Size(457, 293);
            this.actionGroupControl.TabIndex = 0;
            this.actionGroupControl.Text = "Action";
            // 
            // layoutControl
            // 
            this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutControl.BackColor = System.Drawing.Color.Transparent;
            this.layoutControl.Controls.Add(this.flowLayoutPanel1);
            this.layoutControl.Controls.Add(this.warningLabelControl);
            this.layoutControl.Controls.Add(this.playerGroupComboBoxEdit);
            this.layoutControl.Controls.Add(this.singleBonusSettingControl);
            this.layoutControl.Controls.Add(this.emailTemplatesControl);
            this.layoutControl.Controls.Add(this.addBonusHyperLinkEdit);
            this.layoutControl.Controls.Add(this.playerStatusPanelControl);
            this.layoutControl.Controls.Add(this.actionTypeComboBoxEdit);
            this.layoutControl.Location = new System.Drawing.Point(46, 225);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1000, 49, 450, 400);
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(400, 60);
            this.layoutControl.TabIndex = 17;
            this.layoutControl.Text = "layoutControl";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.toCpLabelControl);
            this.flowLayoutPanel1.Controls.Add(this.cpTextEdit);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(143, 122);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(238, 20);
            this.flowLayoutPanel1.TabIndex = 21;
            // 
            // cpTextEdit
            // 
            this.cpTextEdit.Location = new System.Drawing.Point(19, 0);
            this.cpTextEdit.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.cpTextEdit.Name = "cpTextEdit";
            this.cpTextEdit.Size = new System.Drawing.Size(70, 20);
            this.cpTextEdit.TabIndex = 0;
            // 
            // warningLabelControl
            // 
            this.warningLabelControl.Location = new System.Drawing.Point(143, 50);
            this.warningLabelControl.Name = "warningLabelControl";
            this.warningLabelControl.Size = new System.Drawing.Size(236, 20);
            this.warningLabelControl.StyleController = this.layoutControl;
            this.warningLabelControl.TabIndex = 20;
            this.warningLabelControl.Text = "Please add an additional group to use this action.";
            // 
            // playerGroupComboBoxEdit
            // 
            this.playerGroupComboBoxEdit.Location = new System.Drawing.Point(143, 26);
            this.playerGroupComboBoxEdit.Name = "playerGroupComboBoxEdit";
            this.playerGroupComboBoxEdit.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.playerGroupComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.playerGroupComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.playerGroupComboBoxEdit.Size = new System.Drawing.Size(238, 20);
            this.playerGroupComboBoxEdit.StyleController = this.layoutControl;
            this.playerGroupComboBoxEdit.TabIndex = 19;
            this.playerGroupComboBoxEdit.EditValueChanged += new System.EventHandler(this.playerGroupComboBoxEdit_EditValueChanged);
            // 
            // singleBonusSettingControl
            // 
            this.singleBonusSettingControl.Location = new System.Drawing.Point(2, 146);
            this.singleBonusSettingControl.MinimumSize = new System.Drawing.Size(37, 32);
            this.singleBonusSettingControl.Name = "singleBonusSettingControl";
            this.singleBonusSettingControl.Size = new System.Drawing.Size(379, 32);
            this.singleBonusSettingControl.TabIndex = 18;
            // 
            // emailTemplatesControl
            // 
            this.emailTemplatesControl.Location = new System.Drawing.Point(143, 2);
            this.emailTemplatesControl.Name = "emailTemplatesControl";
            this.emailTemplatesControl.OnSelectedItemChanged = null;
            this.emailTemplatesControl.Size = new System.Drawing.Size(238, 20);
            this.emailTemplatesControl.TabIndex = 17;
            // 
            // addBonusHyperLinkEdit
            // 
            this.addBonusHyperLinkEdit.EditValue = "Add bonus";
            this.addBonusHyperLinkEdit.Location = new System.Drawing.Point(143, 98);
            this.addBonusHyperLinkEdit.Name = "addBonusHyperLinkEdit";
            this.addBonusHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.addBonusHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.addBonusHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.addBonusHyperLinkEdit.Size = new System.Drawing.Size(238, 18);
            this.addBonusHyperLinkEdit.StyleController = this.layoutControl;
            this.addBonusHyperLinkEdit.TabIndex = 11;
            // 
            // playerStatusPanelControl
            // 
            this.playerStatusPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.playerStatusPanelControl.Controls.Add(this.playerStatusComboBoxEdit);
            this.playerStatusPanelControl.Controls.Add(this.toLabelControl);
            this.playerStatusPanelControl.Location = new System.Drawing.Point(143, 74);
            this.playerStatusPanelControl.Margin = new System.Windows.Forms.Padding(1);
            this.playerStatusPanelControl.Name = "playerStatusPanelControl";
            this.playerStatusPanelControl.Size = new System.Drawing.Size(238, 20);
            this.playerStatusPanelControl.TabIndex = 14;
            // 
            // playerStatusComboBoxEdit
            // 
            this.playerStatusComboBoxEdit.Location = new System.Drawing.Point(19, 0);
            this.playerStatusComboBoxEdit.Name = "playerStatusComboBoxEdit";
            this.playerStatusComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.playerStatusComboBoxEdit.Properties.Sorted = true;
            this.playerStatusComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.playerStatusComboBoxEdit.Size = new System.Drawing.Size(83, 20);
            this.playerStatusComboBoxEdit.TabIndex = 7;
            // 
            // toLabelControl
            // 
            this.toLabelControl.Location = new System.Drawing.Point(3, 3);
            this.toLabelControl.Name = "toLabelControl";
            this.toLabelControl.Size = new System.Drawing.Size(10, 13);
            this.toLabelControl.TabIndex = 6;
            this.toLabelControl.Text = "to";
            // 
            // actionTypeComboBoxEdit
            // 
            this.actionTypeComboBoxEdit.Location = new System.Drawing.Point(2, 2);
            this.actionTypeComboBoxEdit.Name = "actionTypeComboBoxEdit";
            this.actionTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.actionTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.actionTypeComboBoxEdit.Size = new System.Drawing.Size(137, 20);
            this.actionTypeComboBoxEdit.StyleController = this.layoutControl;
            this.actionTypeComboBoxEdit.TabIndex = 16;
            this.actionTypeComboBoxEdit.SelectedValueChanged += new System.EventHandler(this.actionTypeComboBoxEdit_SelectedValueChanged);
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.actionTypeLayoutControlItem,
            this.bonusLayoutControlItem,
            this.controlsLayoutControlGroup});
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.Size = new System.Drawing.Size(383, 180);
            this.layoutControlGroup.TextVisible = false;
            // 
            // actionTypeLayoutControlItem
            // 
            this.actionTypeLayoutControlItem.Control = this.actionTypeComboBoxEdit;
            this.actionTypeLayoutControlItem.CustomizationFormText = "actionTypeLayoutControlItem";
            this.actionTypeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.actionTypeLayoutControlItem.MaxSize = new System.Drawing.Size(141, 0);
            this.actionTypeLayoutControlItem.MinSize = new System.Drawing.Size(141, 24);
            this.actionTypeLayoutControlItem.Name = "actionTypeLayoutControlItem";
            this.actionTypeLayoutControlItem.Size = new System.Drawing.Size(141, 144);
            this.actionTypeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.actionTypeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.actionTypeLayoutControlItem.TextVisible = false;
            // 
            // bonusLayoutControlItem
            // 
            this.bonusLayoutControlItem.Control = this.singleBonusSettingControl;
            this.bonusLayoutControlItem.CustomizationFormText = "bonusLayoutControlItem";
            this.bonusLayoutControlItem.Location = new System.Drawing.Point(0, 144);
            this.bonusLayoutControlItem.MaxSize = new System.Drawing.Size(0, 36);
            this.bonusLayoutControlItem.MinSize = new System.Drawing.Size(1, 36);
            this.bonusLayoutControlItem.Name = "bonusLayoutControlItem";
            this.bonusLayoutControlItem.Size = new System.Drawing.Size(383, 36);
            this.bonusLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.bonusLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.bonusLayoutControlItem.TextVisible = false;
            // 
            // controlsLayoutControlGroup
            // 
            this.controlsLayoutControlGroup.GroupBordersVisible = false;
            this.controlsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.addBonusLayoutControlItem,
            this.playerStatusLayoutControlItem,
            this.playerGroupLayoutControlItem,
            this.templatesLayoutControlItem,
            this.warningLayoutControlItem,
            this.resetCpCountersLayoutControlItem});
            this.controlsLayoutControlGroup.Location = new System.Drawing.Point(141, 0);
            this.controlsLayoutControlGroup.Name = "controlsLayoutControlGroup";
            this.controlsLayoutControlGroup.Size = new System.Drawing.Size(242, 144);
            // 
            // addBonusLayoutControlItem
            // 
            this.addBonusLayoutControlItem.Control = this.addBonusHyperLinkEdit;
            this.addBonusLayoutControlItem.CustomizationFormText = "addBonusLayoutControlItem";
            this.addBonusLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.addBonusLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.addBonusLayoutControlItem.MinSize = new System.Drawing.Size(54, 24);
            this.addBonusLayoutControlItem.Name = "addBonusLayoutControlItem";
            this.addBonusLayoutControlItem.Size = new System.Drawing.Size(242, 24);
            this.addBonusLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.addBonusLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.addBonusLayoutControlItem.TextVisible = false;
            // 
            // playerStatusLayoutControlItem
            // 
            this.playerStatusLayoutControlItem.Control = this.playerStatusPanelControl;
            this.playerStatusLayoutControlItem.CustomizationFormText = "playerStatusLayoutControlItem";
            this.playerStatusLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.playerStatusLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.playerStatusLayoutControlItem.MinSize = new System.Drawing.Size(104, 24);
            this.playerStatusLayoutControlItem.Name = "playerStatusLayoutControlItem";
            this.playerStatusLayoutControlItem.Size = new System.Drawing.Size(242, 24);
            this.playerStatusLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.playerStatusLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.playerStatusLayoutControlItem.TextVisible = false;
            // 
            // playerGroupLayoutControlItem
            // 
            this.playerGroupLayoutControlItem.Control = this.playerGroupComboBoxEdit;
            this.playerGroupLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.playerGroupLayoutControlItem.Name = "playerGroupLayoutControlItem";
            this.playerGroupLayoutControlItem.Size = new System.Drawing.Size(242, 24);
            this.playerGroupLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.playerGroupLayoutControlItem.TextVisible = false;
            // 
            // templatesLayoutControlItem
            // 
            this.templatesLayoutControlItem.Control = this.emailTemplatesControl;
            this.templatesLayoutControlItem.CustomizationFormText = "templatesLayoutControlItem";
            this.templatesLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.templatesLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.templatesLayoutControlItem.MinSize = new System.Drawing.Size(35, 24);
            this.templatesLayoutControlItem.Name = "templatesLayoutControlItem";
            this.templatesLayoutControlItem.Size = new System.Drawing.Size(242, 24);
            this.templatesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.templatesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.templatesLayoutControlItem.TextVisible = false;
            // 
            // warningLayoutControlItem
            // 
            this.warningLayoutControlItem.Control = this.warningLabelControl;
            this.warningLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.warningLayoutControlItem.MaxSize = new System.Drawing.Size(240, 24);
            this.warningLayoutControlItem.MinSize = new System.Drawing.Size(240, 24);
            this.warningLayoutControlItem.Name = "warningLayoutControlItem";
            this.warningLayoutControlItem.Size = new System.Drawing.Size(242, 24);
            this.warningLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.warningLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.warningLayoutControlItem.TextVisible = false;
            // 
            // resetCpCountersLayoutControlItem
            // 
            this.resetCpCountersLayoutControlItem.Control = this.flowLayoutPanel1;
            this.resetCpCountersLayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this.resetCpCountersLayoutControlItem.Name = "resetCpCountersLayoutControlItem";
            this.resetCpCountersLayoutControlItem.Size = new System.Drawing.Size(242, 24);
            this.resetCpCountersLayoutControlItem.Text = "resetCpCountersLayoutControlItem";
            this.resetCpCountersLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.resetCpCountersLayoutControlItem.TextVisible = false;
            // 
            // actionLabelControl
            // 
            this.actionLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.actionLabelControl.Location = new System.Drawing.Point(12, 229);
            this.actionLabelControl.Name = "actionLabelControl";
            this.actionLabelControl.Size = new System.Drawing.Size(30, 13);
            this.actionLabelControl.TabIndex = 4;
            this.actionLabelControl.Text = "Action";
            // 
            // conditionsControl
            // 
            this.conditionsControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.conditionsControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.conditionsControl.Location = new System.Drawing.Point(12, 74);
            this.conditionsControl.Name = "conditionsControl";
            this.conditionsControl.Size = new System.Drawing.Size(434, 145);
            this.conditionsControl.SortFilterColumns = false;
            this.conditionsControl.TabIndex = 3;
            this.conditionsControl.Text = "filterControl1";
            // 
            // conditionsLabelControl
            // 
            this.conditionsLabelControl.Location = new System.Drawing.Point(12, 55);
            this.conditionsLabelControl.Name = "conditionsLabelControl";
            this.conditionsLabelControl.Size = new System.Drawing.Size(50, 13);
            this.conditionsLabelControl.TabIndex = 2;
            this.conditionsLabelControl.Text = "Conditions";
            // 
            // saveSimpleButton
            // 
            this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveSimpleButton.Location = new System.Drawing.Point(311, 312);
            this.saveSimpleButton.Name = "saveSimpleButton";
            this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.saveSimpleButton.TabIndex = 3;
            this.saveSimpleButton.Text = "Add";
            this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelSimpleButton.Location = new System.Drawing.Point(392, 311);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.cancelSimpleButton.TabIndex = 4;
            this.cancelSimpleButton.Text = "Cancel";
            this.cancelSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
            // 
            // validationProvider
            // 
            this.validationProvider.ValidateHiddenControls = false;
            // 
            // toCpLabelControl
            // 
            this.toCpLabelControl.Location = new System.Drawing.Point(3, 3);
            this.toCpLabelControl.Name = "toCpLabelControl";
            this.toCpLabelControl.Size = new System.Drawing.Size(10, 13);
            this.toCpLabelControl.TabIndex = 7;
            this.toCpLabelControl.Text = "to";
            // 
            // PlayerGroupActionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 346);
            this.Controls.Add(this.cancelSimpleButton);
            this.Controls.Add(this.saveSimpleButton);
            this.Controls.Add(this.actionGroupControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlayerGroupActionForm";
            this.ShowIcon = false;
            this.Text = "PlayerGroupActionForm";
            this.Load += new System.EventHandler(this.AddPlayerGroupActionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.actionTriggerTypesComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionGroupControl)).EndInit();
            this.actionGroupControl.ResumeLayout(false);
            this.actionGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cpTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerGroupComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addBonusHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerStatusPanelControl)).EndInit();
            this.playerStatusPanelControl.ResumeLayout(false);
            this.playerStatusPanelControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.playerStatusComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionTypeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.actionTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.controlsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addBonusLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerStatusLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerGroupLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.templatesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resetCpCountersLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl triggerLabelControl;
        private DevExpress.XtraEditors.ComboBoxEdit actionTriggerTypesComboBoxEdit;
        private DevExpress.XtraEditors.GroupControl actionGroupControl;
        private DevExpress.XtraEditors.LabelControl conditionsLabelControl;
        private Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions.XtraConditionsControl conditionsControl;
        private DevExpress.XtraEditors.ComboBoxEdit actionTypeComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl actionLabelControl;
        private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
        private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
        private DevExpress.XtraEditors.HyperLinkEdit addBonusHyperLinkEdit;
        private DevExpress.XtraEditors.PanelControl playerStatusPanelControl;
        private DevExpress.XtraEditors.ComboBoxEdit playerStatusComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl toLabelControl;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem actionTypeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem playerStatusLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem addBonusLayoutControlItem;
        private Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboBoxViewControl emailTemplatesControl;
        private DevExpress.XtraLayout.LayoutControlItem templatesLayoutControlItem;
        private SingleBonusSettingControl singleBonusSettingControl;
        private DevExpress.XtraLayout.LayoutControlItem bonusLayoutControlItem;
        private DevExpress.XtraEditors.ComboBoxEdit playerGroupComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem playerGroupLayoutControlItem;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider validationProvider;
        private DevExpress.XtraLayout.LayoutControlGroup controlsLayoutControlGroup;
        private DevExpress.XtraEditors.LabelControl warningLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem warningLayoutControlItem;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.TextEdit cpTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem resetCpCountersLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl toCpLabelControl;
    }
}
