namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators
{
	partial class AdminForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.TextEdit passwordTextEdit;
		private DevExpress.XtraEditors.TextEdit loginTextEdit;
		private DevExpress.XtraEditors.TextEdit emailTextEdit;
		private DevExpress.XtraEditors.TextEdit lastNameTextEdit;
		private DevExpress.XtraEditors.TextEdit firstNameTextEdit;
		private DevExpress.XtraEditors.SimpleButton saveSimpleButton;
		private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
		private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
		private DevExpress.XtraEditors.GroupControl rolesGroupControl;
		private DevExpress.XtraTreeList.TreeList treeList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn roleTreeListColumn;
		private DevExpress.XtraTreeList.Columns.TreeListColumn checkRoleTreeListColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
		private DevExpress.XtraTreeList.Columns.TreeListColumn infoTreeListColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit;
		private DevExpress.Utils.ToolTipController toolTipController;
		private DevExpress.Utils.ImageCollection imageCollection;
		private DevExpress.XtraEditors.HyperLinkEdit resetPasswordHyperLinkEdit;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlGroup accountInfoLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem loginLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem passwordLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem resetPasswordLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlGroup personalInfoLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem firstNameLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem lastNameLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem emailLayoutControlItem;
		private AccountTypeSelectionControl accountTypeSelectionControl;
		private DevExpress.XtraLayout.LayoutControlItem accountTypeLayoutControlItem;
		private DevExpress.XtraEditors.LabelControl statusLabelControl;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminForm));
			this.passwordTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.emailTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.resetPasswordHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
			this.lastNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.firstNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.loginTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.accountInfoLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.loginLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.passwordLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.resetPasswordLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.accountTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.personalInfoLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.firstNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.lastNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emailLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.saveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider();
			this.rolesGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.treeList = new DevExpress.XtraTreeList.TreeList();
			this.roleTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.checkRoleTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.infoTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.toolTipController = new DevExpress.Utils.ToolTipController();
			this.imageCollection = new DevExpress.Utils.ImageCollection();
			this.statusLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.accountTypeSelectionControl = new AccountTypeSelectionControl();
			((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.emailTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resetPasswordHyperLinkEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lastNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.firstNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.loginTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accountInfoLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.loginLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resetPasswordLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.accountTypeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.personalInfoLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.firstNameLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lastNameLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emailLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rolesGroupControl)).BeginInit();
			this.rolesGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
			this.SuspendLayout();
			// 
			// passwordTextEdit
			// 
			this.passwordTextEdit.Location = new System.Drawing.Point(85, 54);
			this.passwordTextEdit.Margin = new System.Windows.Forms.Padding(0);
			this.passwordTextEdit.Name = "passwordTextEdit";
			this.passwordTextEdit.Size = new System.Drawing.Size(203, 20);
			this.passwordTextEdit.StyleController = this.layoutControl;
			this.passwordTextEdit.TabIndex = 0;
			this.passwordTextEdit.Validated += new System.EventHandler(this.edit_Validated);
			// 
			// layoutControl
			// 
			this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.layoutControl.Controls.Add(this.accountTypeSelectionControl);
			this.layoutControl.Controls.Add(this.emailTextEdit);
			this.layoutControl.Controls.Add(this.resetPasswordHyperLinkEdit);
			this.layoutControl.Controls.Add(this.lastNameTextEdit);
			this.layoutControl.Controls.Add(this.firstNameTextEdit);
			this.layoutControl.Controls.Add(this.passwordTextEdit);
			this.layoutControl.Controls.Add(this.loginTextEdit);
			this.layoutControl.Location = new System.Drawing.Point(9, 12);
			this.layoutControl.Margin = new System.Windows.Forms.Padding(0);
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.Root = this.layoutControlGroup;
			this.layoutControl.Size = new System.Drawing.Size(300, 308);
			this.layoutControl.TabIndex = 4;
			this.layoutControl.Text = "layoutControl1";
			// 
			// accountTypeSelectionControl
			// 
			this.accountTypeSelectionControl.Location = new System.Drawing.Point(85, 102);
			this.accountTypeSelectionControl.MaximumSize = new System.Drawing.Size(203, 78);
			this.accountTypeSelectionControl.Name = "accountTypeSelectionControl";
			this.accountTypeSelectionControl.Size = new System.Drawing.Size(203, 72);
			this.accountTypeSelectionControl.TabIndex = 6;
			// 
			// emailTextEdit
			// 
			this.emailTextEdit.Location = new System.Drawing.Point(85, 276);
			this.emailTextEdit.Name = "emailTextEdit";
			this.emailTextEdit.Size = new System.Drawing.Size(203, 20);
			this.emailTextEdit.StyleController = this.layoutControl;
			this.emailTextEdit.TabIndex = 5;
			this.emailTextEdit.Validated += new System.EventHandler(this.edit_Validated);
			// 
			// resetPasswordHyperLinkEdit
			// 
			this.resetPasswordHyperLinkEdit.EditValue = "Reset";
			this.resetPasswordHyperLinkEdit.Location = new System.Drawing.Point(85, 78);
			this.resetPasswordHyperLinkEdit.Margin = new System.Windows.Forms.Padding(0);
			this.resetPasswordHyperLinkEdit.Name = "resetPasswordHyperLinkEdit";
			this.resetPasswordHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.resetPasswordHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
			this.resetPasswordHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.resetPasswordHyperLinkEdit.Size = new System.Drawing.Size(203, 18);
			this.resetPasswordHyperLinkEdit.StyleController = this.layoutControl;
			this.resetPasswordHyperLinkEdit.TabIndex = 1;
			this.resetPasswordHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.resetPasswordHyperLinkEdit_OpenLink);
			// 
			// lastNameTextEdit
			// 
			this.lastNameTextEdit.Location = new System.Drawing.Point(85, 252);
			this.lastNameTextEdit.Name = "lastNameTextEdit";
			this.lastNameTextEdit.Size = new System.Drawing.Size(203, 20);
			this.lastNameTextEdit.StyleController = this.layoutControl;
			this.lastNameTextEdit.TabIndex = 3;
			this.lastNameTextEdit.Validated += new System.EventHandler(this.edit_Validated);
			// 
			// firstNameTextEdit
			// 
			this.firstNameTextEdit.Location = new System.Drawing.Point(85, 228);
			this.firstNameTextEdit.Name = "firstNameTextEdit";
			this.firstNameTextEdit.Size = new System.Drawing.Size(203, 20);
			this.firstNameTextEdit.StyleController = this.layoutControl;
			this.firstNameTextEdit.TabIndex = 1;
			this.firstNameTextEdit.Validated += new System.EventHandler(this.edit_Validated);
			// 
			// loginTextEdit
			// 
			this.loginTextEdit.Location = new System.Drawing.Point(85, 30);
			this.loginTextEdit.Name = "loginTextEdit";
			this.loginTextEdit.Size = new System.Drawing.Size(203, 20);
			this.loginTextEdit.StyleController = this.layoutControl;
			this.loginTextEdit.TabIndex = 1;
			// 
			// layoutControlGroup
			// 
			this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
			this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup.GroupBordersVisible = false;
			this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.accountInfoLayoutControlGroup,
			this.personalInfoLayoutControlGroup});
			this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup.Name = "layoutControlGroup";
			this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup.Size = new System.Drawing.Size(300, 308);
			this.layoutControlGroup.TextVisible = false;
			// 
			// accountInfoLayoutControlGroup
			// 
			this.accountInfoLayoutControlGroup.CustomizationFormText = "Account Info:";
			this.accountInfoLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.loginLayoutControlItem,
			this.passwordLayoutControlItem,
			this.resetPasswordLayoutControlItem,
			this.accountTypeLayoutControlItem});
			this.accountInfoLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this.accountInfoLayoutControlGroup.Name = "accountInfoLayoutControlGroup";
			this.accountInfoLayoutControlGroup.Size = new System.Drawing.Size(300, 198);
			this.accountInfoLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 12);
			this.accountInfoLayoutControlGroup.Text = "Account Info:";
			// 
			// loginLayoutControlItem
			// 
			this.loginLayoutControlItem.Control = this.loginTextEdit;
			this.loginLayoutControlItem.CustomizationFormText = "Login:";
			this.loginLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.loginLayoutControlItem.Name = "loginLayoutControlItem";
			this.loginLayoutControlItem.Size = new System.Drawing.Size(280, 24);
			this.loginLayoutControlItem.Text = "Login:";
			this.loginLayoutControlItem.TextSize = new System.Drawing.Size(70, 13);
			// 
			// passwordLayoutControlItem
			// 
			this.passwordLayoutControlItem.Control = this.passwordTextEdit;
			this.passwordLayoutControlItem.CustomizationFormText = "Password:";
			this.passwordLayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this.passwordLayoutControlItem.Name = "passwordLayoutControlItem";
			this.passwordLayoutControlItem.Size = new System.Drawing.Size(280, 24);
			this.passwordLayoutControlItem.Text = "Password:";
			this.passwordLayoutControlItem.TextSize = new System.Drawing.Size(70, 13);
			// 
			// resetPasswordLayoutControlItem
			// 
			this.resetPasswordLayoutControlItem.Control = this.resetPasswordHyperLinkEdit;
			this.resetPasswordLayoutControlItem.CustomizationFormText = "Password:";
			this.resetPasswordLayoutControlItem.Location = new System.Drawing.Point(0, 48);
			this.resetPasswordLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
			this.resetPasswordLayoutControlItem.MinSize = new System.Drawing.Size(112, 24);
			this.resetPasswordLayoutControlItem.Name = "resetPasswordLayoutControlItem";
			this.resetPasswordLayoutControlItem.Size = new System.Drawing.Size(280, 24);
			this.resetPasswordLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.resetPasswordLayoutControlItem.Text = "Password:";
			this.resetPasswordLayoutControlItem.TextSize = new System.Drawing.Size(70, 13);
			// 
			// accountTypeLayoutControlItem
			// 
			this.accountTypeLayoutControlItem.Control = this.accountTypeSelectionControl;
			this.accountTypeLayoutControlItem.Location = new System.Drawing.Point(0, 72);
			this.accountTypeLayoutControlItem.MaxSize = new System.Drawing.Size(280, 80);
			this.accountTypeLayoutControlItem.MinSize = new System.Drawing.Size(177, 24);
			this.accountTypeLayoutControlItem.Name = "accountTypeLayoutControlItem";
			this.accountTypeLayoutControlItem.Size = new System.Drawing.Size(280, 76);
			this.accountTypeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.accountTypeLayoutControlItem.Text = "Account Type:";
			this.accountTypeLayoutControlItem.TextSize = new System.Drawing.Size(70, 13);
			// 
			// personalInfoLayoutControlGroup
			// 
			this.personalInfoLayoutControlGroup.CustomizationFormText = "Personal Info";
			this.personalInfoLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.firstNameLayoutControlItem,
			this.lastNameLayoutControlItem,
			this.emailLayoutControlItem});
			this.personalInfoLayoutControlGroup.Location = new System.Drawing.Point(0, 198);
			this.personalInfoLayoutControlGroup.Name = "personalInfoLayoutControlGroup";
			this.personalInfoLayoutControlGroup.Size = new System.Drawing.Size(300, 110);
			this.personalInfoLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.personalInfoLayoutControlGroup.Text = "Personal Info";
			// 
			// firstNameLayoutControlItem
			// 
			this.firstNameLayoutControlItem.Control = this.firstNameTextEdit;
			this.firstNameLayoutControlItem.CustomizationFormText = "First Name:";
			this.firstNameLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this.firstNameLayoutControlItem.Name = "firstNameLayoutControlItem";
			this.firstNameLayoutControlItem.Size = new System.Drawing.Size(280, 24);
			this.firstNameLayoutControlItem.Text = "First Name:";
			this.firstNameLayoutControlItem.TextSize = new System.Drawing.Size(70, 13);
			// 
			// lastNameLayoutControlItem
			// 
			this.lastNameLayoutControlItem.Control = this.lastNameTextEdit;
			this.lastNameLayoutControlItem.CustomizationFormText = "Last Name:";
			this.lastNameLayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this.lastNameLayoutControlItem.Name = "lastNameLayoutControlItem";
			this.lastNameLayoutControlItem.Size = new System.Drawing.Size(280, 24);
			this.lastNameLayoutControlItem.Text = "Last Name:";
			this.lastNameLayoutControlItem.TextSize = new System.Drawing.Size(70, 13);
			// 
			// emailLayoutControlItem
			// 
			this.emailLayoutControlItem.Control = this.emailTextEdit;
			this.emailLayoutControlItem.CustomizationFormText = "Email:";
			this.emailLayoutControlItem.Location = new System.Drawing.Point(0, 48);
			this.emailLayoutControlItem.Name = "emailLayoutControlItem";
			this.emailLayoutControlItem.Size = new System.Drawing.Size(280, 24);
			this.emailLayoutControlItem.Text = "Email:";
			this.emailLayoutControlItem.TextSize = new System.Drawing.Size(70, 13);
			// 
			// saveSimpleButton
			// 
			this.saveSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.saveSimpleButton.Location = new System.Drawing.Point(448, 335);
			this.saveSimpleButton.Name = "saveSimpleButton";
			this.saveSimpleButton.Size = new System.Drawing.Size(75, 23);
			this.saveSimpleButton.TabIndex = 2;
			this.saveSimpleButton.Text = "Save";
			this.saveSimpleButton.Click += new System.EventHandler(this.saveSimpleButton_Click);
			// 
			// cancelSimpleButton
			// 
			this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelSimpleButton.Location = new System.Drawing.Point(529, 335);
			this.cancelSimpleButton.Name = "cancelSimpleButton";
			this.cancelSimpleButton.Size = new System.Drawing.Size(75, 23);
			this.cancelSimpleButton.TabIndex = 3;
			this.cancelSimpleButton.Text = "Cancel";
			this.cancelSimpleButton.Click += new System.EventHandler(this.cancelSimpleButton_Click);
			// 
			// dxValidationProvider
			// 
			this.dxValidationProvider.ValidateHiddenControls = false;
			// 
			// rolesGroupControl
			// 
			this.rolesGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.rolesGroupControl.Controls.Add(this.treeList);
			this.rolesGroupControl.Location = new System.Drawing.Point(312, 12);
			this.rolesGroupControl.Name = "rolesGroupControl";
			this.rolesGroupControl.Size = new System.Drawing.Size(303, 308);
			this.rolesGroupControl.TabIndex = 1;
			this.rolesGroupControl.Text = "Roles";
			// 
			// treeList
			// 
			this.treeList.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
			this.treeList.Appearance.Empty.Options.UseBackColor = true;
			this.treeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
			this.treeList.Appearance.FocusedCell.Options.UseBackColor = true;
			this.treeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
			this.treeList.Appearance.FocusedRow.Options.UseBackColor = true;
			this.treeList.Appearance.HeaderPanel.BackColor = System.Drawing.Color.Transparent;
			this.treeList.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.treeList.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
			this.treeList.Appearance.Row.Options.UseBackColor = true;
			this.treeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.Transparent;
			this.treeList.Appearance.SelectedRow.Options.UseBackColor = true;
			this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.roleTreeListColumn,
			this.checkRoleTreeListColumn,
			this.infoTreeListColumn});
			this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeList.Location = new System.Drawing.Point(2, 20);
			this.treeList.Name = "treeList";
			this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this.treeList.OptionsView.ShowColumns = false;
			this.treeList.OptionsView.ShowHorzLines = false;
			this.treeList.OptionsView.ShowIndicator = false;
			this.treeList.OptionsView.ShowVertLines = false;
			this.treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemCheckEdit,
			this.repositoryItemPictureEdit});
			this.treeList.Size = new System.Drawing.Size(299, 286);
			this.treeList.TabIndex = 0;
			this.treeList.ToolTipController = this.toolTipController;
			this.treeList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
			this.treeList.CompareNodeValues += new DevExpress.XtraTreeList.CompareNodeValuesEventHandler(this.treeList_CompareNodeValues);
			this.treeList.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_CellValueChanging);
			this.treeList.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterCollapse);
			// 
			// roleTreeListColumn
			// 
			this.roleTreeListColumn.Caption = "roleTreeListColumn";
			this.roleTreeListColumn.FieldName = "roleTreeListColumn";
			this.roleTreeListColumn.Name = "roleTreeListColumn";
			this.roleTreeListColumn.OptionsColumn.AllowEdit = false;
			this.roleTreeListColumn.OptionsColumn.ReadOnly = true;
			this.roleTreeListColumn.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.roleTreeListColumn.Visible = true;
			this.roleTreeListColumn.VisibleIndex = 0;
			this.roleTreeListColumn.Width = 253;
			// 
			// checkRoleTreeListColumn
			// 
			this.checkRoleTreeListColumn.Caption = "checkRoleTreeListColumn";
			this.checkRoleTreeListColumn.ColumnEdit = this.repositoryItemCheckEdit;
			this.checkRoleTreeListColumn.FieldName = "checkRoleTreeListColumn";
			this.checkRoleTreeListColumn.Name = "checkRoleTreeListColumn";
			this.checkRoleTreeListColumn.OptionsColumn.FixedWidth = true;
			this.checkRoleTreeListColumn.Visible = true;
			this.checkRoleTreeListColumn.VisibleIndex = 1;
			this.checkRoleTreeListColumn.Width = 20;
			// 
			// repositoryItemCheckEdit
			// 
			this.repositoryItemCheckEdit.AutoHeight = false;
			this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
			// 
			// infoTreeListColumn
			// 
			this.infoTreeListColumn.Caption = "infoTreeListColumn";
			this.infoTreeListColumn.ColumnEdit = this.repositoryItemPictureEdit;
			this.infoTreeListColumn.FieldName = "infoTreeListColumn";
			this.infoTreeListColumn.Name = "infoTreeListColumn";
			this.infoTreeListColumn.OptionsColumn.AllowEdit = false;
			this.infoTreeListColumn.OptionsColumn.FixedWidth = true;
			this.infoTreeListColumn.OptionsColumn.ReadOnly = true;
			this.infoTreeListColumn.Visible = true;
			this.infoTreeListColumn.VisibleIndex = 2;
			this.infoTreeListColumn.Width = 27;
			// 
			// repositoryItemPictureEdit
			// 
			this.repositoryItemPictureEdit.Name = "repositoryItemPictureEdit";
			// 
			// toolTipController
			// 
			this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
			// 
			// imageCollection
			// 
			this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
			this.imageCollection.InsertImage(global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.info, "info", typeof(global::Com.Torsatra.ServiceManager.Reports.Properties.Resources), 0);
			this.imageCollection.Images.SetKeyName(0, "info");
			// 
			// statusLabelControl
			// 
			this.statusLabelControl.AllowHtmlString = true;
			this.statusLabelControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.statusLabelControl.Location = new System.Drawing.Point(314, 340);
			this.statusLabelControl.Name = "statusLabelControl";
			this.statusLabelControl.Size = new System.Drawing.Size(90, 13);
			this.statusLabelControl.TabIndex = 5;
			this.statusLabelControl.Text = "statusLabelControl";
			// 
			// AdminForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.ClientSize = new System.Drawing.Size(616, 370);
			this.Controls.Add(this.statusLabelControl);
			this.Controls.Add(this.layoutControl);
			this.Controls.Add(this.rolesGroupControl);
			this.Controls.Add(this.cancelSimpleButton);
			this.Controls.Add(this.saveSimpleButton);
			this.MaximizeBox = false;
			this.Name = "AdminForm";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "AdminForm";
			this.Load += new System.EventHandler(this.AdminForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.emailTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resetPasswordHyperLinkEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lastNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.loginTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accountInfoLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.loginLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.passwordLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resetPasswordLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.accountTypeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.personalInfoLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstNameLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lastNameLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emailLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rolesGroupControl)).EndInit();
			this.rolesGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
