namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Authorization
{
    partial class AuthorizationViaUserForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.GroupControl groupControl;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.LabelControl toAutorizeLabelControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem toAutorizeLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl loginLabelControl;
        private DevExpress.XtraEditors.LabelControl loginFormLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem loginFormLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem loginLayoutControlItem;
        private DevExpress.XtraEditors.TextEdit passwordTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem passwordLayoutControlItem;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit;
        private DevExpress.XtraLayout.LayoutControlItem hyperLinkLayoutControlItem;
        private DevExpress.XtraEditors.HyperLinkEdit copyPasswordHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit copyLoginHyperLinkEdit;
        private DevExpress.XtraEditors.LabelControl noteLabelControl;
        private DevExpress.XtraLayout.LayoutControlItem noteLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem copyLoginLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem copyPasswordLayoutControlItem;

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
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.copyPasswordHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.copyLoginHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.noteLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.hyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.passwordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.loginLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.loginFormLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.toAutorizeLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.toAutorizeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.loginFormLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.loginLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.passwordLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.hyperLinkLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.noteLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.copyLoginLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.copyPasswordLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyPasswordHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyLoginHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toAutorizeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginFormLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyLoginLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyPasswordLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Location = new System.Drawing.Point(273, 245);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 0;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // groupControl
            // 
            this.groupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl.Controls.Add(this.layoutControl);
            this.groupControl.Location = new System.Drawing.Point(13, 13);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(335, 226);
            this.groupControl.TabIndex = 1;
            this.groupControl.Text = "Authorization data";
            // 
            // layoutControl
            // 
            this.layoutControl.AllowCustomization = false;
            this.layoutControl.Controls.Add(this.copyPasswordHyperLinkEdit);
            this.layoutControl.Controls.Add(this.copyLoginHyperLinkEdit);
            this.layoutControl.Controls.Add(this.noteLabelControl);
            this.layoutControl.Controls.Add(this.hyperLinkEdit);
            this.layoutControl.Controls.Add(this.passwordTextEdit);
            this.layoutControl.Controls.Add(this.loginLabelControl);
            this.layoutControl.Controls.Add(this.loginFormLabelControl);
            this.layoutControl.Controls.Add(this.toAutorizeLabelControl);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(2, 22);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(331, 202);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // copyPasswordHyperLinkEdit
            // 
            this.copyPasswordHyperLinkEdit.EditValue = "Copy to clipboard";
            this.copyPasswordHyperLinkEdit.Location = new System.Drawing.Point(227, 97);
            this.copyPasswordHyperLinkEdit.Name = "copyPasswordHyperLinkEdit";
            this.copyPasswordHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.copyPasswordHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.copyPasswordHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.copyPasswordHyperLinkEdit.Size = new System.Drawing.Size(92, 18);
            this.copyPasswordHyperLinkEdit.StyleController = this.layoutControl;
            this.copyPasswordHyperLinkEdit.TabIndex = 11;
            this.copyPasswordHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.copyPasswordHyperLinkEdit_OpenLink);
            // 
            // copyLoginHyperLinkEdit
            // 
            this.copyLoginHyperLinkEdit.EditValue = "Copy to clipboard";
            this.copyLoginHyperLinkEdit.Location = new System.Drawing.Point(227, 73);
            this.copyLoginHyperLinkEdit.Name = "copyLoginHyperLinkEdit";
            this.copyLoginHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.copyLoginHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.copyLoginHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.copyLoginHyperLinkEdit.Size = new System.Drawing.Size(92, 18);
            this.copyLoginHyperLinkEdit.StyleController = this.layoutControl;
            this.copyLoginHyperLinkEdit.TabIndex = 10;
            this.copyLoginHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.copyLoginHyperLinkEdit_OpenLink);
            // 
            // noteLabelControl
            // 
            this.noteLabelControl.Appearance.FontStyleDelta = System.Drawing.FontStyle.Italic;
            this.noteLabelControl.Appearance.Options.UseFont = true;
            this.noteLabelControl.Location = new System.Drawing.Point(12, 161);
            this.noteLabelControl.Name = "noteLabelControl";
            this.noteLabelControl.Size = new System.Drawing.Size(307, 20);
            this.noteLabelControl.StyleController = this.layoutControl;
            this.noteLabelControl.TabIndex = 9;
            this.noteLabelControl.Text = COMMON_NOTE;
            // 
            // hyperLinkEdit
            // 
            this.hyperLinkEdit.EditValue = "";
            this.hyperLinkEdit.Location = new System.Drawing.Point(22, 139);
            this.hyperLinkEdit.Name = "hyperLinkEdit";
            this.hyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit.Size = new System.Drawing.Size(297, 18);
            this.hyperLinkEdit.StyleController = this.layoutControl;
            this.hyperLinkEdit.TabIndex = 8;
            // 
            // passwordTextEdit
            // 
            this.passwordTextEdit.Location = new System.Drawing.Point(86, 97);
            this.passwordTextEdit.Name = "passwordTextEdit";
            this.passwordTextEdit.Properties.ReadOnly = true;
            this.passwordTextEdit.Size = new System.Drawing.Size(137, 20);
            this.passwordTextEdit.StyleController = this.layoutControl;
            this.passwordTextEdit.TabIndex = 7;
            // 
            // loginLabelControl
            // 
            this.loginLabelControl.Location = new System.Drawing.Point(86, 73);
            this.loginLabelControl.Name = "loginLabelControl";
            this.loginLabelControl.Size = new System.Drawing.Size(137, 20);
            this.loginLabelControl.StyleController = this.layoutControl;
            this.loginLabelControl.TabIndex = 6;
            // 
            // loginFormLabelControl
            // 
            this.loginFormLabelControl.Location = new System.Drawing.Point(22, 49);
            this.loginFormLabelControl.Name = "loginFormLabelControl";
            this.loginFormLabelControl.Size = new System.Drawing.Size(297, 20);
            this.loginFormLabelControl.StyleController = this.layoutControl;
            this.loginFormLabelControl.TabIndex = 5;
            this.loginFormLabelControl.Text = LOGIN_FORM_PLAYER;
            // 
            // toAutorizeLabelControl
            // 
            this.toAutorizeLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.toAutorizeLabelControl.Location = new System.Drawing.Point(12, 15);
            this.toAutorizeLabelControl.Name = "toAutorizeLabelControl";
            this.toAutorizeLabelControl.Size = new System.Drawing.Size(307, 26);
            this.toAutorizeLabelControl.StyleController = this.layoutControl;
            this.toAutorizeLabelControl.TabIndex = 4;
            this.toAutorizeLabelControl.Text = TO_AUTORIZE_USER;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.toAutorizeLayoutControlItem,
            this.loginFormLayoutControlItem,
            this.loginLayoutControlItem,
            this.passwordLayoutControlItem,
            this.hyperLinkLayoutControlItem,
            this.noteLayoutControlItem,
            this.copyLoginLayoutControlItem,
            this.copyPasswordLayoutControlItem});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = "layoutControlGroup";
            this.layoutControlGroup.Size = new System.Drawing.Size(331, 202);
            this.layoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.Text = "layoutControlGroup";
            this.layoutControlGroup.TextVisible = false;
            // 
            // toAutorizeLayoutControlItem
            // 
            this.toAutorizeLayoutControlItem.Control = this.toAutorizeLabelControl;
            this.toAutorizeLayoutControlItem.CustomizationFormText = "toAutorizeLayoutControlItem";
            this.toAutorizeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.toAutorizeLayoutControlItem.Name = "toAutorizeLayoutControlItem";
            this.toAutorizeLayoutControlItem.Size = new System.Drawing.Size(311, 37);
            this.toAutorizeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 4);
            this.toAutorizeLayoutControlItem.Text = "toAutorizeLayoutControlItem";
            this.toAutorizeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.toAutorizeLayoutControlItem.TextToControlDistance = 0;
            this.toAutorizeLayoutControlItem.TextVisible = false;
            // 
            // loginFormLayoutControlItem
            // 
            this.loginFormLayoutControlItem.Control = this.loginFormLabelControl;
            this.loginFormLayoutControlItem.CustomizationFormText = "loginFormLayoutControlItem";
            this.loginFormLayoutControlItem.Location = new System.Drawing.Point(0, 37);
            this.loginFormLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.loginFormLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.loginFormLayoutControlItem.Name = "loginFormLayoutControlItem";
            this.loginFormLayoutControlItem.Size = new System.Drawing.Size(311, 24);
            this.loginFormLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.loginFormLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.loginFormLayoutControlItem.Text = "loginFormLayoutControlItem";
            this.loginFormLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.loginFormLayoutControlItem.TextToControlDistance = 0;
            this.loginFormLayoutControlItem.TextVisible = false;
            // 
            // loginLayoutControlItem
            // 
            this.loginLayoutControlItem.Control = this.loginLabelControl;
            this.loginLayoutControlItem.CustomizationFormText = "Login:";
            this.loginLayoutControlItem.Location = new System.Drawing.Point(0, 61);
            this.loginLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.loginLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.loginLayoutControlItem.Name = "loginLayoutControlItem";
            this.loginLayoutControlItem.Size = new System.Drawing.Size(215, 24);
            this.loginLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.loginLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.loginLayoutControlItem.Text = "Login:";
            this.loginLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            // 
            // passwordLayoutControlItem
            // 
            this.passwordLayoutControlItem.Control = this.passwordTextEdit;
            this.passwordLayoutControlItem.CustomizationFormText = "Password:";
            this.passwordLayoutControlItem.Location = new System.Drawing.Point(0, 85);
            this.passwordLayoutControlItem.Name = "passwordLayoutControlItem";
            this.passwordLayoutControlItem.Size = new System.Drawing.Size(215, 24);
            this.passwordLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.passwordLayoutControlItem.Text = "Password:";
            this.passwordLayoutControlItem.TextSize = new System.Drawing.Size(50, 13);
            // 
            // hyperLinkLayoutControlItem
            // 
            this.hyperLinkLayoutControlItem.Control = this.hyperLinkEdit;
            this.hyperLinkLayoutControlItem.CustomizationFormText = "or click link below";
            this.hyperLinkLayoutControlItem.Location = new System.Drawing.Point(0, 109);
            this.hyperLinkLayoutControlItem.Name = "hyperLinkLayoutControlItem";
            this.hyperLinkLayoutControlItem.Size = new System.Drawing.Size(311, 40);
            this.hyperLinkLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.hyperLinkLayoutControlItem.Text = "or click link below";
            this.hyperLinkLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.hyperLinkLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this.hyperLinkLayoutControlItem.TextSize = new System.Drawing.Size(81, 13);
            this.hyperLinkLayoutControlItem.TextToControlDistance = 5;
            // 
            // noteLayoutControlItem
            // 
            this.noteLayoutControlItem.Control = this.noteLabelControl;
            this.noteLayoutControlItem.CustomizationFormText = "noteLayoutControlItem";
            this.noteLayoutControlItem.Location = new System.Drawing.Point(0, 149);
            this.noteLayoutControlItem.MaxSize = new System.Drawing.Size(0, 24);
            this.noteLayoutControlItem.MinSize = new System.Drawing.Size(1, 24);
            this.noteLayoutControlItem.Name = "noteLayoutControlItem";
            this.noteLayoutControlItem.Size = new System.Drawing.Size(311, 33);
            this.noteLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.noteLayoutControlItem.Text = "noteLayoutControlItem";
            this.noteLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.noteLayoutControlItem.TextToControlDistance = 0;
            this.noteLayoutControlItem.TextVisible = false;
            // 
            // copyLoginLayoutControlItem
            // 
            this.copyLoginLayoutControlItem.Control = this.copyLoginHyperLinkEdit;
            this.copyLoginLayoutControlItem.CustomizationFormText = "copyLoginLayoutControlItem";
            this.copyLoginLayoutControlItem.Location = new System.Drawing.Point(215, 61);
            this.copyLoginLayoutControlItem.Name = "copyLoginLayoutControlItem";
            this.copyLoginLayoutControlItem.Size = new System.Drawing.Size(96, 24);
            this.copyLoginLayoutControlItem.Text = "copyLoginLayoutControlItem";
            this.copyLoginLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.copyLoginLayoutControlItem.TextToControlDistance = 0;
            this.copyLoginLayoutControlItem.TextVisible = false;
            // 
            // copyPasswordLayoutControlItem
            // 
            this.copyPasswordLayoutControlItem.Control = this.copyPasswordHyperLinkEdit;
            this.copyPasswordLayoutControlItem.CustomizationFormText = "copyPasswordLayoutControlItem";
            this.copyPasswordLayoutControlItem.Location = new System.Drawing.Point(215, 85);
            this.copyPasswordLayoutControlItem.Name = "copyPasswordLayoutControlItem";
            this.copyPasswordLayoutControlItem.Size = new System.Drawing.Size(96, 24);
            this.copyPasswordLayoutControlItem.Text = "copyPasswordLayoutControlItem";
            this.copyPasswordLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.copyPasswordLayoutControlItem.TextToControlDistance = 0;
            this.copyPasswordLayoutControlItem.TextVisible = false;
            // 
            // AuthorizationViaUserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 280);
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.closeButton);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "AuthorizationViaUserForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = USER_TITLE;
            this.Load += new System.EventHandler(this.AuthorizationViaUserForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AuthorizationViaUserForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.copyPasswordHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyLoginHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toAutorizeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginFormLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noteLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyLoginLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copyPasswordLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
