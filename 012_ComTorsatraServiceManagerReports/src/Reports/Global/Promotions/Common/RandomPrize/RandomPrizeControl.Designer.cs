namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize
{
    partial class RandomPrizeControl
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
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.namesTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.probabilityRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.bonusRepositoryItemHypertextLabel = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.totalTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.addRowBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.deleteRowsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.editBonusBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.copyBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.saveBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bonusTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.treeList = new DevExpress.XtraTreeList.TreeList();
            this.probabilityTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bonusTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.namesTabControl)).BeginInit();
            this.namesTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.probabilityRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusRepositoryItemHypertextLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.SuspendLayout();
            // 
            // namesTabControl
            // 
            this.namesTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.namesTabControl.Location = new System.Drawing.Point(9, 3);
            this.namesTabControl.Name = "namesTabControl";
            this.namesTabControl.Size = new System.Drawing.Size(448, 51);
            this.namesTabControl.TabIndex = 0;
            this.namesTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(442, 23);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(442, 23);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // probabilityRepositoryItemTextEdit
            // 
            this.probabilityRepositoryItemTextEdit.AutoHeight = false;
            this.probabilityRepositoryItemTextEdit.Name = "probabilityRepositoryItemTextEdit";
            // 
            // bonusRepositoryItemHypertextLabel
            // 
            this.bonusRepositoryItemHypertextLabel.Name = "bonusRepositoryItemHypertextLabel";
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // totalTextEdit
            // 
            this.totalTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.totalTextEdit.Location = new System.Drawing.Point(590, 500);
            this.totalTextEdit.Name = "totalTextEdit";
            this.totalTextEdit.Size = new System.Drawing.Size(100, 20);
            this.totalTextEdit.TabIndex = 3;
            // 
            // standaloneBarDockControl
            // 
            this.standaloneBarDockControl.CausesValidation = false;
            this.standaloneBarDockControl.Location = new System.Drawing.Point(3, 60);
            this.standaloneBarDockControl.Manager = this.barManager;
            this.standaloneBarDockControl.Name = "standaloneBarDockControl";
            this.standaloneBarDockControl.Size = new System.Drawing.Size(454, 26);
            this.standaloneBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControl);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.addRowBarButtonItem,
            this.deleteRowsBarButtonItem,
            this.editBonusBarButtonItem,
            this.copyBarButtonItem,
            this.saveBarButtonItem});
            this.barManager.MaxItemId = 5;
            // 
            // toolBar
            // 
            this.toolBar.BarName = "Tools";
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.toolBar.FloatLocation = new System.Drawing.Point(546, 182);
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addRowBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteRowsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.editBonusBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyBarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveBarButtonItem)});
            this.toolBar.OptionsBar.DrawBorder = false;
            this.toolBar.StandaloneBarDockControl = this.standaloneBarDockControl;
            this.toolBar.Text = "Tools";
            // 
            // addRowBarButtonItem
            // 
            this.addRowBarButtonItem.Caption = "Add row";
            this.addRowBarButtonItem.Id = 0;
            this.addRowBarButtonItem.ImageOptions.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.table_row_insert;
            this.addRowBarButtonItem.Name = "addRowBarButtonItem";
            toolTipItem1.Text = "Add row";
            superToolTip1.Items.Add(toolTipItem1);
            this.addRowBarButtonItem.SuperTip = superToolTip1;
            this.addRowBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addRowBarButtonItem_ItemClick);
            // 
            // deleteRowsBarButtonItem
            // 
            this.deleteRowsBarButtonItem.Caption = "Delete selected rows";
            this.deleteRowsBarButtonItem.Id = 1;
            this.deleteRowsBarButtonItem.ImageOptions.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.table_row_delete;
            this.deleteRowsBarButtonItem.Name = "deleteRowsBarButtonItem";
            toolTipItem2.Text = "Delete selected rows";
            superToolTip2.Items.Add(toolTipItem2);
            this.deleteRowsBarButtonItem.SuperTip = superToolTip2;
            this.deleteRowsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteRowsBarButtonItem_ItemClick);
            // 
            // editBonusBarButtonItem
            // 
            this.editBonusBarButtonItem.Caption = "Edit bonus";
            this.editBonusBarButtonItem.Id = 2;
            this.editBonusBarButtonItem.ImageOptions.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.promobonus_edit;
            this.editBonusBarButtonItem.Name = "editBonusBarButtonItem";
            toolTipItem3.Text = "Edit bonus";
            superToolTip3.Items.Add(toolTipItem3);
            this.editBonusBarButtonItem.SuperTip = superToolTip3;
            this.editBonusBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.editBonusBarButtonItem_ItemClick);
            // 
            // copyBarButtonItem
            // 
            this.copyBarButtonItem.ActAsDropDown = true;
            this.copyBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.copyBarButtonItem.Caption = "Copy from template";
            this.copyBarButtonItem.Id = 3;
            this.copyBarButtonItem.Name = "copyBarButtonItem";
            // 
            // saveBarButtonItem
            // 
            this.saveBarButtonItem.ActAsDropDown = true;
            this.saveBarButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.saveBarButtonItem.Caption = "Save as template";
            this.saveBarButtonItem.Id = 4;
            this.saveBarButtonItem.Name = "saveBarButtonItem";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(6, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(454, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(6, 464);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(454, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(6, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 464);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(460, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 464);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addRowBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteRowsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.editBonusBarButtonItem, true)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // bonusTextEdit
            // 
            this.bonusTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bonusTextEdit.Location = new System.Drawing.Point(590, 500);
            this.bonusTextEdit.Name = "bonusTextEdit";
            this.bonusTextEdit.Size = new System.Drawing.Size(100, 20);
            this.bonusTextEdit.TabIndex = 8;
            // 
            // treeList
            // 
            this.treeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.probabilityTreeListColumn,
            this.bonusTreeListColumn});
            this.treeList.Location = new System.Drawing.Point(9, 92);
            this.treeList.MenuManager = this.barManager;
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.treeList.OptionsCustomization.AllowColumnMoving = false;
            this.treeList.OptionsCustomization.AllowFilter = false;
            this.treeList.OptionsCustomization.AllowSort = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsMenu.EnableFooterMenu = false;
            this.treeList.OptionsSelection.MultiSelect = true;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.Size = new System.Drawing.Size(448, 369);
            this.treeList.TabIndex = 14;
            this.treeList.ToolTipController = this.toolTipController;
            // 
            // probabilityTreeListColumn
            // 
            this.probabilityTreeListColumn.Caption = "Probability";
            this.probabilityTreeListColumn.FieldName = "Probability";
            this.probabilityTreeListColumn.Name = "probabilityTreeListColumn";
            this.probabilityTreeListColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.probabilityTreeListColumn.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.probabilityTreeListColumn.Visible = true;
            this.probabilityTreeListColumn.VisibleIndex = 0;
            this.probabilityTreeListColumn.Width = 90;
            // 
            // bonusTreeListColumn
            // 
            this.bonusTreeListColumn.Caption = "Bonus";
            this.bonusTreeListColumn.FieldName = "Bonus";
            this.bonusTreeListColumn.Name = "bonusTreeListColumn";
            this.bonusTreeListColumn.Visible = true;
            this.bonusTreeListColumn.VisibleIndex = 1;
            this.bonusTreeListColumn.Width = 256;
            // 
            // RandomPrizeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.bonusTextEdit);
            this.Controls.Add(this.standaloneBarDockControl);
            this.Controls.Add(this.totalTextEdit);
            this.Controls.Add(this.namesTabControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "RandomPrizeControl";
            this.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.Size = new System.Drawing.Size(460, 464);
            ((System.ComponentModel.ISupportInitialize)(this.namesTabControl)).EndInit();
            this.namesTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.probabilityRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusRepositoryItemHypertextLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bonusTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl namesTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.TextEdit totalTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit probabilityRepositoryItemTextEdit;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem addRowBarButtonItem;
        private DevExpress.XtraBars.Bar toolBar;
        private DevExpress.XtraBars.BarButtonItem deleteRowsBarButtonItem;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraBars.BarButtonItem editBonusBarButtonItem;
        private DevExpress.XtraEditors.TextEdit bonusTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel bonusRepositoryItemHypertextLabel;
        private DevExpress.XtraTreeList.TreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn probabilityTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bonusTreeListColumn;
        private DevExpress.XtraBars.BarButtonItem copyBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem saveBarButtonItem;
    }
}
