namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups.TriggerActions {
  partial class PlayerGroupActionsControl {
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
            this.actionsTreeList = new DevExpress.XtraTreeList.TreeList();
            this.itemTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.editTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.editActionRepositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.deleteTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.deleteActionRepositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.addActionHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.repositoryItemRichTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.actionsTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editActionRepositoryItemHyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteActionRepositoryItemHyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addActionHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // actionsTreeList
            // 
            this.actionsTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.actionsTreeList.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
            this.actionsTreeList.Appearance.Empty.Options.UseBackColor = true;
            this.actionsTreeList.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
            this.actionsTreeList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.actionsTreeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
            this.actionsTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.actionsTreeList.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this.actionsTreeList.Appearance.Row.Options.UseBackColor = true;
            this.actionsTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.actionsTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.itemTreeListColumn,
            this.editTreeListColumn,
            this.deleteTreeListColumn});
            this.actionsTreeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.actionsTreeList.Location = new System.Drawing.Point(10, 32);
            this.actionsTreeList.Margin = new System.Windows.Forms.Padding(1);
            this.actionsTreeList.Name = "actionsTreeList";
            this.actionsTreeList.OptionsBehavior.AllowExpandOnDblClick = false;
            this.actionsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.actionsTreeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.actionsTreeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.actionsTreeList.OptionsView.ShowButtons = false;
            this.actionsTreeList.OptionsView.ShowColumns = false;
            this.actionsTreeList.OptionsView.ShowHorzLines = false;
            this.actionsTreeList.OptionsView.ShowIndicator = false;
            this.actionsTreeList.OptionsView.ShowRoot = false;
            this.actionsTreeList.OptionsView.ShowVertLines = false;
            this.actionsTreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.deleteActionRepositoryItemHyperLinkEdit,
            this.repositoryItemMemoEdit,
            this.editActionRepositoryItemHyperLinkEdit,
            this.repositoryItemRichTextEdit1});
            this.actionsTreeList.Size = new System.Drawing.Size(627, 319);
            this.actionsTreeList.TabIndex = 4;
            this.actionsTreeList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.None;
            this.actionsTreeList.UseDisabledStatePainter = false;
            this.actionsTreeList.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.actionsTreeList_CustomNodeCellEdit);
            this.actionsTreeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.actionsTreeList_NodeCellStyle);
            // 
            // itemTreeListColumn
            // 
            this.itemTreeListColumn.Caption = "item";
            this.itemTreeListColumn.ColumnEdit = this.repositoryItemRichTextEdit1;
            this.itemTreeListColumn.FieldName = "item";
            this.itemTreeListColumn.Name = "itemTreeListColumn";
            this.itemTreeListColumn.OptionsColumn.AllowEdit = false;
            this.itemTreeListColumn.Visible = true;
            this.itemTreeListColumn.VisibleIndex = 0;
            this.itemTreeListColumn.Width = 305;
            // 
            // repositoryItemMemoEdit
            // 
            this.repositoryItemMemoEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemMemoEdit.Appearance.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.repositoryItemMemoEdit.Name = "repositoryItemMemoEdit";
            this.repositoryItemMemoEdit.ReadOnly = true;
            // 
            // editTreeListColumn
            // 
            this.editTreeListColumn.AppearanceCell.Options.UseTextOptions = true;
            this.editTreeListColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.editTreeListColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.editTreeListColumn.Caption = "edit";
            this.editTreeListColumn.ColumnEdit = this.editActionRepositoryItemHyperLinkEdit;
            this.editTreeListColumn.FieldName = "edit";
            this.editTreeListColumn.Name = "editTreeListColumn";
            this.editTreeListColumn.OptionsColumn.FixedWidth = true;
            this.editTreeListColumn.Visible = true;
            this.editTreeListColumn.VisibleIndex = 1;
            this.editTreeListColumn.Width = 34;
            // 
            // editActionRepositoryItemHyperLinkEdit
            // 
            this.editActionRepositoryItemHyperLinkEdit.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.editActionRepositoryItemHyperLinkEdit.Appearance.Options.UseBackColor = true;
            this.editActionRepositoryItemHyperLinkEdit.AutoHeight = false;
            this.editActionRepositoryItemHyperLinkEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.editActionRepositoryItemHyperLinkEdit.Name = "editActionRepositoryItemHyperLinkEdit";
            this.editActionRepositoryItemHyperLinkEdit.SingleClick = true;
            this.editActionRepositoryItemHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.editActionRepositoryItemHyperLinkEdit_OpenLink);
            // 
            // deleteTreeListColumn
            // 
            this.deleteTreeListColumn.AppearanceCell.Options.UseTextOptions = true;
            this.deleteTreeListColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.deleteTreeListColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.deleteTreeListColumn.Caption = "delete";
            this.deleteTreeListColumn.ColumnEdit = this.deleteActionRepositoryItemHyperLinkEdit;
            this.deleteTreeListColumn.FieldName = "delete";
            this.deleteTreeListColumn.Name = "deleteTreeListColumn";
            this.deleteTreeListColumn.OptionsColumn.FixedWidth = true;
            this.deleteTreeListColumn.Visible = true;
            this.deleteTreeListColumn.VisibleIndex = 2;
            this.deleteTreeListColumn.Width = 45;
            // 
            // deleteActionRepositoryItemHyperLinkEdit
            // 
            this.deleteActionRepositoryItemHyperLinkEdit.AutoHeight = false;
            this.deleteActionRepositoryItemHyperLinkEdit.Name = "deleteActionRepositoryItemHyperLinkEdit";
            this.deleteActionRepositoryItemHyperLinkEdit.SingleClick = true;
            this.deleteActionRepositoryItemHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.deleteActionRepositoryItemHyperLinkEdit_OpenLink);
            // 
            // addActionHyperLinkEdit
            // 
            this.addActionHyperLinkEdit.EditValue = "Add action";
            this.addActionHyperLinkEdit.Location = new System.Drawing.Point(10, 8);
            this.addActionHyperLinkEdit.Name = "addActionHyperLinkEdit";
                this.addActionHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.addActionHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
                this.addActionHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.addActionHyperLinkEdit.Size = new System.Drawing.Size(64, 18);
            this.addActionHyperLinkEdit.TabIndex = 3;
            this.addActionHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.addActionHyperLinkEdit_OpenLink);
            // 
            // repositoryItemRichTextEdit1
            // 
            this.repositoryItemRichTextEdit1.DocumentFormat = DevExpress.XtraRichEdit.DocumentFormat.Html;
            this.repositoryItemRichTextEdit1.Name = "repositoryItemRichTextEdit1";
            this.repositoryItemRichTextEdit1.ShowCaretInReadOnly = false;
            // 
            // PlayerGroupActionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.actionsTreeList);
            this.Controls.Add(this.addActionHyperLinkEdit);
            this.Name = "PlayerGroupActionsControl";
            this.Size = new System.Drawing.Size(646, 363);
            ((System.ComponentModel.ISupportInitialize)(this.actionsTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editActionRepositoryItemHyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteActionRepositoryItemHyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addActionHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichTextEdit1)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion
    private DevExpress.XtraTreeList.TreeList actionsTreeList;
    private DevExpress.XtraTreeList.Columns.TreeListColumn itemTreeListColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit;
    private DevExpress.XtraTreeList.Columns.TreeListColumn editTreeListColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit editActionRepositoryItemHyperLinkEdit;
    private DevExpress.XtraTreeList.Columns.TreeListColumn deleteTreeListColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit deleteActionRepositoryItemHyperLinkEdit;
    private DevExpress.XtraEditors.HyperLinkEdit addActionHyperLinkEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemRichTextEdit1;
  }
}
