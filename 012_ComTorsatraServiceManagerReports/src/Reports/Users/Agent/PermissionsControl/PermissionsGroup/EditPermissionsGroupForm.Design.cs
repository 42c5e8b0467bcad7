/*
 * Lays out the group editor. It has a name box and a two-column permission tree: the first column
 * shows the permission name and cannot be edited or focused, and the second column edits the level
 * through a dropdown that accepts no typed text. Save and Cancel buttons are anchored to the
 * bottom right. The tree's editor and drawing events and the dropdown's value-change event are
 * wired to handlers in the form's code file.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;
using DevExpress.XtraTreeList.Nodes;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl.PermissionsGroup
{
    partial class EditPermissionsGroupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameTE = new DevExpress.XtraEditors.TextEdit();
            this.permissionsLabel = new DevExpress.XtraEditors.LabelControl();
            this.permissionsTreeList = new UserPermissionsTreeList();
            this.permissionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.permissionRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.valueColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.valueRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.nameTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionRepositoryItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRepositoryItem)).BeginInit();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(12, 12);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(63, 13);
            this.nameLabel.TabIndex = 1;
            this.nameLabel.Text = "Group Name:";
            // 
            // nameTE
            // 
            this.nameTE.Location = new System.Drawing.Point(81, 9);
            this.nameTE.Name = "nameTE";
            this.nameTE.Size = new System.Drawing.Size(213, 20);
            this.nameTE.TabIndex = 0;
            // 
            // permissionsLabel
            // 
            this.permissionsLabel.Location = new System.Drawing.Point(12, 40);
            this.permissionsLabel.Name = "permissionsLabel";
            this.permissionsLabel.Size = new System.Drawing.Size(59, 13);
            this.permissionsLabel.TabIndex = 2;
            this.permissionsLabel.Text = "Permissions:";
            // 
            // permissionsTreeList
            // 
            this.permissionsTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.permissionsTreeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.permissionsTreeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.permissionsTreeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
            this.permissionsTreeList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.permissionsTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.permissionsTreeList.Appearance.FocusedRow.Options.UseForeColor = true;
            this.permissionsTreeList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
            this.permissionsTreeList.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.permissionsTreeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.permissionsTreeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.permissionsTreeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(220)))), ((int)(((byte)(227)))));
            this.permissionsTreeList.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.permissionsTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.permissionsTreeList.Appearance.SelectedRow.Options.UseForeColor = true;
            this.permissionsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.permissionColumn,
            this.valueColumn});
            this.permissionsTreeList.Location = new System.Drawing.Point(12, 59);
            this.permissionsTreeList.Name = "permissionsTreeList";
            this.permissionsTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.permissionRepositoryItem,
            this.valueRepositoryItem});
            this.permissionsTreeList.Size = new System.Drawing.Size(341, 391);
            this.permissionsTreeList.TabIndex = 3;
            this.permissionsTreeList.ShownEditor += new System.EventHandler(this.permissionsTreeList_ShownEditor);
            this.permissionsTreeList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.permissionsTreeList_CustomDrawNodeCell);
            this.permissionsTreeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.permissionsTreeList_ShowingEditor);
            // 
            // permissionColumn
            // 
            this.permissionColumn.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(241)))));
            this.permissionColumn.AppearanceCell.Options.UseBackColor = true;
            this.permissionColumn.Caption = "Permission";
            this.permissionColumn.ColumnEdit = this.permissionRepositoryItem;
            this.permissionColumn.FieldName = "Permission";
            this.permissionColumn.MinWidth = 56;
            this.permissionColumn.Name = "permissionColumn";
            this.permissionColumn.OptionsColumn.AllowEdit = false;
            this.permissionColumn.OptionsColumn.AllowFocus = false;
            this.permissionColumn.Visible = true;
            this.permissionColumn.VisibleIndex = 0;
            this.permissionColumn.Width = 201;
            // 
            // permissionRepositoryItem
            // 
            this.permissionRepositoryItem.AutoHeight = false;
            this.permissionRepositoryItem.Name = "permissionRepositoryItem";
            // 
            // valueColumn
            // 
            this.valueColumn.Caption = "Value";
            this.valueColumn.ColumnEdit = this.valueRepositoryItem;
            this.valueColumn.FieldName = "Value";
            this.valueColumn.Name = "valueColumn";
            this.valueColumn.Visible = true;
            this.valueColumn.VisibleIndex = 1;
            this.valueColumn.Width = 119;
            // 
            // valueRepositoryItem
            // 
            this.valueRepositoryItem.AutoHeight = false;
            this.valueRepositoryItem.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.valueRepositoryItem.Name = "valueRepositoryItem";
            this.valueRepositoryItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.valueRepositoryItem.EditValueChanged += new System.EventHandler(this.valueRepositoryItem_EditValueChanged);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(197, 456);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "Save";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(278, 456);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // EditPermissionsGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 491);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.permissionsTreeList);
            this.Controls.Add(this.permissionsLabel);
            this.Controls.Add(this.nameTE);
            this.Controls.Add(this.nameLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPermissionsGroupForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Edit Permissions Group";
            this.Load += new System.EventHandler(this.EditPermissionsGroupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nameTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.permissionRepositoryItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRepositoryItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl nameLabel;
        private DevExpress.XtraEditors.TextEdit nameTE;
        private DevExpress.XtraEditors.LabelControl permissionsLabel;
        /// <summary>
        /// The tree is the custom UserPermissionsTreeList, so every node it creates is a
        /// PermissionTreeNode. The form's handlers cast nodes to that type.
        /// </summary>
        private UserPermissionsTreeList permissionsTreeList;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraTreeList.Columns.TreeListColumn permissionColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn valueColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit permissionRepositoryItem;
        /// <summary>
        /// This single dropdown serves every row. Its items are replaced with the focused node's
        /// levels each time the editor opens.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox valueRepositoryItem;
    }
}
