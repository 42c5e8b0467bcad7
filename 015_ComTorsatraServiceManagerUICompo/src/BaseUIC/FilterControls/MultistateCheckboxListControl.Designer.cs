#pragma warning disable CS0108
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.FilterControls
{
    partial class MultistateCheckboxListControl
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.clearAllHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.checkTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.textTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.clearAllHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // clearAllHyperLinkEdit
            // 
            this.clearAllHyperLinkEdit.EditValue = "Clear All";
            this.clearAllHyperLinkEdit.Location = new System.Drawing.Point(4, 4);
            this.clearAllHyperLinkEdit.Name = "clearAllHyperLinkEdit";
            this.clearAllHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clearAllHyperLinkEdit.Size = new System.Drawing.Size(50, 18);
            this.clearAllHyperLinkEdit.TabIndex = 1;
            this.clearAllHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.clearAllHyperLinkEdit_OpenLink);
            // 
            // treeList
            // 
            this.treeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.checkTreeListColumn,
            this.textTreeListColumn});
            this.treeList.DataSource = null;
            this.treeList.Location = new System.Drawing.Point(4, 28);
            this.treeList.Name = "treeList";
            this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowRoot = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit});
            this.treeList.Size = new System.Drawing.Size(236, 110);
            this.treeList.TabIndex = 3;
            this.treeList.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_CellValueChanging);
            // 
            // checkTreeListColumn
            // 
            this.checkTreeListColumn.Caption = "checkTreeListColumn";
            this.checkTreeListColumn.ColumnEdit = this.repositoryItemCheckEdit;
            this.checkTreeListColumn.FieldName = "checkTreeListColumn";
            this.checkTreeListColumn.Name = "checkTreeListColumn";
            this.checkTreeListColumn.OptionsColumn.FixedWidth = true;
            this.checkTreeListColumn.Visible = true;
            this.checkTreeListColumn.VisibleIndex = 0;
            this.checkTreeListColumn.Width = 20;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AllowGrayed = true;
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
            this.repositoryItemCheckEdit.ImageOptions.ImageChecked = global::Com.Torsatra.ServiceManager.UIComponents.Properties.Resources.checkbox_off;
            this.repositoryItemCheckEdit.ImageOptions.ImageGrayed = global::Com.Torsatra.ServiceManager.UIComponents.Properties.Resources.checkbox_not_set;
            this.repositoryItemCheckEdit.ImageOptions.ImageUnchecked = global::Com.Torsatra.ServiceManager.UIComponents.Properties.Resources.checkbox_on;
            this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            this.repositoryItemCheckEdit.ValueChecked = false;
            this.repositoryItemCheckEdit.ValueUnchecked = true;
            // 
            // textTreeListColumn
            // 
            this.textTreeListColumn.Caption = "textTreeListColumn";
            this.textTreeListColumn.FieldName = "textTreeListColumn";
            this.textTreeListColumn.Name = "textTreeListColumn";
            this.textTreeListColumn.OptionsColumn.AllowEdit = false;
            this.textTreeListColumn.OptionsColumn.AllowFocus = false;
            this.textTreeListColumn.OptionsColumn.ReadOnly = true;
            this.textTreeListColumn.Visible = true;
            this.textTreeListColumn.VisibleIndex = 1;
            // 
            // MultistateCheckboxListControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.clearAllHyperLinkEdit);
            this.Name = "MultistateCheckboxListControl";
            this.Size = new System.Drawing.Size(240, 141);
            ((System.ComponentModel.ISupportInitialize)(this.clearAllHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.HyperLinkEdit clearAllHyperLinkEdit;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn checkTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn textTreeListColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
    }
}
#pragma warning restore CS0108
