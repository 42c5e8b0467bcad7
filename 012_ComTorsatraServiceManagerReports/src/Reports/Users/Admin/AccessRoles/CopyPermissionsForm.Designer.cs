using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AccessRoles
{
    internal partial class CopyPermissionsForm
    {
        private DevExpress.XtraEditors.SimpleButton copySimpleButton;
        private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
        private DevExpress.XtraEditors.ComboBoxEdit rolesComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl selectRoleLabelControl;
        private DevExpress.XtraEditors.LabelControl roleLabelControl;
        private DevExpress.XtraEditors.GroupControl groupControl;
        private DevExpress.XtraTreeList.TreeList assignedPermissionsTreeList;
        private TreeListColumn permissonTreeListColumn;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            copySimpleButton = new DevExpress.XtraEditors.SimpleButton();
            cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            rolesComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            selectRoleLabelControl = new DevExpress.XtraEditors.LabelControl();
            roleLabelControl = new DevExpress.XtraEditors.LabelControl();
            groupControl = new DevExpress.XtraEditors.GroupControl();
            assignedPermissionsTreeList = new DevExpress.XtraTreeList.TreeList();
            permissonTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ( (System.ComponentModel.ISupportInitialize)( rolesComboBoxEdit.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( groupControl ) ).BeginInit();
            groupControl.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( assignedPermissionsTreeList ) ).BeginInit();
            SuspendLayout();
            // 
            // copySimpleButton
            // 
            copySimpleButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            copySimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            copySimpleButton.Location = new System.Drawing.Point( 227, 173 );
            copySimpleButton.Name = "copySimpleButton";
            copySimpleButton.Size = new System.Drawing.Size( 75, 23 );
            copySimpleButton.TabIndex = 1;
            copySimpleButton.Text = "Copy";
            // 
            // cancelSimpleButton
            // 
            cancelSimpleButton.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelSimpleButton.Location = new System.Drawing.Point( 308, 173 );
            cancelSimpleButton.Name = "cancelSimpleButton";
            cancelSimpleButton.Size = new System.Drawing.Size( 75, 23 );
            cancelSimpleButton.TabIndex = 2;
            cancelSimpleButton.Text = "Cancel";
            // 
            // rolesComboBoxEdit
            // 
            rolesComboBoxEdit.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            rolesComboBoxEdit.Location = new System.Drawing.Point( 71, 11 );
            rolesComboBoxEdit.Name = "rolesComboBoxEdit";
            rolesComboBoxEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown) } );
            rolesComboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            rolesComboBoxEdit.Size = new System.Drawing.Size( 289, 20 );
            rolesComboBoxEdit.TabIndex = 1;
            rolesComboBoxEdit.SelectedValueChanged += new System.EventHandler( rolesComboBoxEdit_SelectedValueChanged );
            // 
            // selectRoleLabelControl
            // 
            selectRoleLabelControl.Location = new System.Drawing.Point( 11, 14 );
            selectRoleLabelControl.Name = "selectRoleLabelControl";
            selectRoleLabelControl.Size = new System.Drawing.Size( 54, 13 );
            selectRoleLabelControl.TabIndex = 0;
            selectRoleLabelControl.Text = "Select role:";
            // 
            // roleLabelControl
            // 
            roleLabelControl.Location = new System.Drawing.Point( 11, 36 );
            roleLabelControl.Name = "roleLabelControl";
            roleLabelControl.Size = new System.Drawing.Size( 45, 13 );
            roleLabelControl.TabIndex = 2;
            roleLabelControl.Text = "roleName";
            // 
            // groupControl
            // 
            groupControl.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            groupControl.Controls.Add( assignedPermissionsTreeList );
            groupControl.Controls.Add( rolesComboBoxEdit );
            groupControl.Controls.Add( selectRoleLabelControl );
            groupControl.Controls.Add( roleLabelControl );
            groupControl.Location = new System.Drawing.Point( 10, 12 );
            groupControl.Name = "groupControl";
            groupControl.ShowCaption = false;
            groupControl.Size = new System.Drawing.Size( 373, 150 );
            groupControl.TabIndex = 0;
            groupControl.Text = "groupControl";
            // 
            // assignedPermissionsTreeList
            // 
            assignedPermissionsTreeList.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            assignedPermissionsTreeList.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
            assignedPermissionsTreeList.Appearance.Empty.Options.UseBackColor = true;
            assignedPermissionsTreeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
            assignedPermissionsTreeList.Appearance.FocusedCell.Options.UseBackColor = true;
            assignedPermissionsTreeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
            assignedPermissionsTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
            assignedPermissionsTreeList.Appearance.HeaderPanel.BackColor = System.Drawing.Color.Transparent;
            assignedPermissionsTreeList.Appearance.HeaderPanel.Options.UseBackColor = true;
            assignedPermissionsTreeList.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            assignedPermissionsTreeList.Appearance.Row.Options.UseBackColor = true;
            assignedPermissionsTreeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.Transparent;
            assignedPermissionsTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
            assignedPermissionsTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            assignedPermissionsTreeList.Columns.AddRange( new DevExpress.XtraTreeList.Columns.TreeListColumn[]
{
                permissonTreeListColumn} );
            assignedPermissionsTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            assignedPermissionsTreeList.Location = new System.Drawing.Point( 22, 55 );
            assignedPermissionsTreeList.Name = "assignedPermissionsTreeList";
            assignedPermissionsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            assignedPermissionsTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            assignedPermissionsTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            assignedPermissionsTreeList.OptionsView.ShowColumns = false;
            assignedPermissionsTreeList.OptionsView.ShowHorzLines = false;
            assignedPermissionsTreeList.OptionsView.ShowIndicator = false;
            assignedPermissionsTreeList.OptionsView.ShowRoot = false;
            assignedPermissionsTreeList.OptionsView.ShowVertLines = false;
            assignedPermissionsTreeList.Size = new System.Drawing.Size( 338, 93 );
            assignedPermissionsTreeList.TabIndex = 3;
            assignedPermissionsTreeList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.None;
            // 
            // permissonTreeListColumn
            // 
            permissonTreeListColumn.Caption = "permissonTreeListColumn";
            permissonTreeListColumn.FieldName = "permissonTreeListColumn";
            permissonTreeListColumn.Name = "permissonTreeListColumn";
            permissonTreeListColumn.OptionsColumn.AllowEdit = false;
            permissonTreeListColumn.OptionsColumn.ReadOnly = true;
            permissonTreeListColumn.Visible = true;
            permissonTreeListColumn.VisibleIndex = 0;
            // 
            // CopyPermissionsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size( 395, 208 );
            Controls.Add( groupControl );
            Controls.Add( cancelSimpleButton );
            Controls.Add( copySimpleButton );
            MaximizeBox = false;
            Name = "CopyPermissionsForm";
            ShowIcon = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            Text = "Copy from role";
            Load += new System.EventHandler( CopyPermissionsForm_Load );
            ( (System.ComponentModel.ISupportInitialize)( rolesComboBoxEdit.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( groupControl ) ).EndInit();
            groupControl.ResumeLayout( false );
            groupControl.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( assignedPermissionsTreeList ) ).EndInit();
            ResumeLayout( false );
        }
    }
}
