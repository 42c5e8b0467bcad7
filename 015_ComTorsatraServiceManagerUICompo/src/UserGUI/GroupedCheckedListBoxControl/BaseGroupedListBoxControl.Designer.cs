using System.Windows.Forms;


using DevExpress.Utils;
using DevExpress.Skins;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.ViewInfo;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl
{
    partial class BaseGroupedListBoxControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseGroupedListBoxControl));
            this.treeList = new CustomTreeList();
            this.valueTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.checkedNodesCountTreeListColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.itemsSelectionPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.clearAllHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.linksPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.allHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.invertHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.noneHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.searchButtonEdit = new SearchButtonEdit();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.itemsNotFoundLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.rootNodeImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.expandedRootNodeImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsSelectionPanelControl)).BeginInit();
            this.itemsSelectionPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clearAllHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linksPanelControl)).BeginInit();
            this.linksPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.allHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invertHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.noneHyperLinkEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootNodeImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.expandedRootNodeImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList
            // 
            this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.valueTreeListColumn,
            this.checkedNodesCountTreeListColumn});
            this.treeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.Location = new System.Drawing.Point(0, 46);
            this.treeList.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.treeList.Name = "treeList";
            this.treeList.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.treeList.OptionsBehavior.AllowRecursiveNodeChecking=true;
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList.OptionsView.FocusRectStyle = DrawFocusRectStyle.None;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowHorzLines = false;
            this.treeList.OptionsView.ShowIndicator = false;
            this.treeList.OptionsView.ShowVertLines = false;
            this.treeList.OptionsView.TreeLineStyle = LineStyle.None;
            this.treeList.ShowRootNodeCheckBox = true;
            this.treeList.Size = new System.Drawing.Size(276, 351);
            this.treeList.TabIndex = 0;
            this.treeList.UseDisabledStatePainter = false;
            this.treeList.FilterNode += new DevExpress.XtraTreeList.FilterNodeEventHandler(this.treeList_FilterNode);
            this.treeList.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeList_CustomDrawNodeCell);
            this.treeList.CustomDrawNodeIndent += new DevExpress.XtraTreeList.CustomDrawNodeIndentEventHandler(this.treeList_CustomDrawNodeIndent);
            this.treeList.CustomDrawNodeButton += new DevExpress.XtraTreeList.CustomDrawNodeButtonEventHandler(this.treeList_CustomDrawNodeButton);
            // 
            // valueTreeListColumn
            // 
            this.valueTreeListColumn.Caption = "valueTreeListColumn";
            this.valueTreeListColumn.FieldName = "valueTreeListColumn";
            this.valueTreeListColumn.MinWidth = 26;
            this.valueTreeListColumn.Name = "valueTreeListColumn";
            this.valueTreeListColumn.OptionsColumn.FixedWidth = true;
            this.valueTreeListColumn.Visible = true;
            this.valueTreeListColumn.VisibleIndex = 0;
            this.valueTreeListColumn.Width = 211;
            // 
            // checkedNodesCountTreeListColumn
            // 
            this.checkedNodesCountTreeListColumn.AppearanceCell.Options.UseTextOptions = true;
            this.checkedNodesCountTreeListColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.checkedNodesCountTreeListColumn.Caption = "checkedNodesCountTreeListColumn";
            this.checkedNodesCountTreeListColumn.FieldName = "checkedNodesCountTreeListColumn";
            this.checkedNodesCountTreeListColumn.Name = "checkedNodesCountTreeListColumn";
            this.checkedNodesCountTreeListColumn.Visible = true;
            this.checkedNodesCountTreeListColumn.VisibleIndex = 1;
            this.checkedNodesCountTreeListColumn.Width = 64;
            // 
            // itemsSelectionPanelControl
            // 
            this.itemsSelectionPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.itemsSelectionPanelControl.Controls.Add(this.linksPanelControl);
            this.itemsSelectionPanelControl.Controls.Add(this.searchButtonEdit);
            this.itemsSelectionPanelControl.Controls.Add(this.clearAllHyperLinkEdit);
            this.itemsSelectionPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemsSelectionPanelControl.Location = new System.Drawing.Point(1, 1);
            this.itemsSelectionPanelControl.Margin = new System.Windows.Forms.Padding(1);
            this.itemsSelectionPanelControl.Name = "itemsSelectionPanelControl";
            this.itemsSelectionPanelControl.Size = new System.Drawing.Size(274, 22);
            this.itemsSelectionPanelControl.TabIndex = 1;
            this.itemsSelectionPanelControl.UseDisabledStatePainter = false;
            // 
            // clearAllHyperLinkEdit
            // 
            this.clearAllHyperLinkEdit.EditValue = "Clear All";
            this.clearAllHyperLinkEdit.Location = new System.Drawing.Point(3, 2);
            this.clearAllHyperLinkEdit.Name = "clearAllHyperLinkEdit";
            this.clearAllHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.clearAllHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.clearAllHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clearAllHyperLinkEdit.Size = new System.Drawing.Size(46, 18);
            this.clearAllHyperLinkEdit.TabIndex = 0;
            // 
            // linksPanelControl
            // 
            this.linksPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.linksPanelControl.Controls.Add(this.allHyperLinkEdit);
            this.linksPanelControl.Controls.Add(this.invertHyperLinkEdit);
            this.linksPanelControl.Controls.Add(this.noneHyperLinkEdit);
            this.linksPanelControl.Location = new System.Drawing.Point(0, 2);
            this.linksPanelControl.Name = "linksPanelControl";
            this.linksPanelControl.Size = new System.Drawing.Size(102, 19);
            this.linksPanelControl.TabIndex = 0;
            this.linksPanelControl.UseDisabledStatePainter = false;
            this.linksPanelControl.Visible = false;
            // 
            // allHyperLinkEdit
            // 
            this.allHyperLinkEdit.EditValue = "All";
            this.allHyperLinkEdit.Location = new System.Drawing.Point(3, 0);
            this.allHyperLinkEdit.Name = "allHyperLinkEdit";
            this.allHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.allHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.allHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.allHyperLinkEdit.Size = new System.Drawing.Size(19, 18);
            this.allHyperLinkEdit.TabIndex = 0;
            // 
            // invertHyperLinkEdit
            // 
            this.invertHyperLinkEdit.EditValue = "Invert";
            this.invertHyperLinkEdit.Location = new System.Drawing.Point(64, 0);
            this.invertHyperLinkEdit.Name = "invertHyperLinkEdit";
            this.invertHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.invertHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.invertHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.invertHyperLinkEdit.Size = new System.Drawing.Size(36, 18);
            this.invertHyperLinkEdit.TabIndex = 2;
            // 
            // noneHyperLinkEdit
            // 
            this.noneHyperLinkEdit.EditValue = "None";
            this.noneHyperLinkEdit.Location = new System.Drawing.Point(26, 0);
            this.noneHyperLinkEdit.Name = "noneHyperLinkEdit";
            this.noneHyperLinkEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.noneHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            this.noneHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.noneHyperLinkEdit.Size = new System.Drawing.Size(33, 18);
            this.noneHyperLinkEdit.TabIndex = 1;
            // 
            // searchButtonEdit
            // 
            this.searchButtonEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.searchButtonEdit.Location = new System.Drawing.Point(111, 0);
            this.searchButtonEdit.Name = "searchButtonEdit";
            this.searchButtonEdit.Properties.ImageIndex = 0;
            this.searchButtonEdit.Properties.ImageList = this.imageCollection;
            this.searchButtonEdit.Properties.NullValuePrompt = "Search";
            this.searchButtonEdit.SearchText = null;
            this.searchButtonEdit.Size = new System.Drawing.Size(162, 22);
            this.searchButtonEdit.TabIndex = 1;
            this.searchButtonEdit.Visible = false;
            this.searchButtonEdit.IconClick += new Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomIconTextEdit.IconClickEventHandler(this.searchButtonEdit_IconClick);
            this.searchButtonEdit.EditValueChanged += new System.EventHandler(this.searchButtonEdit_EditValueChanged);
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "button_clear.png");
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.itemsSelectionPanelControl, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.treeList, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.itemsNotFoundLabelControl, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(276, 400);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // itemsNotFoundLabelControl
            // 
            this.itemsNotFoundLabelControl.Location = new System.Drawing.Point(0, 27);
            this.itemsNotFoundLabelControl.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.itemsNotFoundLabelControl.Name = "itemsNotFoundLabelControl";
            this.itemsNotFoundLabelControl.Size = new System.Drawing.Size(234, 13);
            this.itemsNotFoundLabelControl.TabIndex = 1;
            this.itemsNotFoundLabelControl.Text = "No games or remote systems match current filter";
            // 
            // rootNodeImageCollection
            // 
            this.rootNodeImageCollection.ImageSize = new System.Drawing.Size(3, 5);
            this.rootNodeImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("rootNodeImageCollection.ImageStream")));
            this.rootNodeImageCollection.Images.SetKeyName(0, "group.png");
            this.rootNodeImageCollection.Images.SetKeyName(1, "not_filtered_group.png");
            // 
            // expandedRootNodeImageCollection
            // 
            this.expandedRootNodeImageCollection.ImageSize = new System.Drawing.Size(5, 3);
            this.expandedRootNodeImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("expandedRootNodeImageCollection.ImageStream")));
            this.expandedRootNodeImageCollection.Images.SetKeyName(0, "expanded_group.png");
            this.expandedRootNodeImageCollection.Images.SetKeyName(1, "not_filtered_expanded_group.png");
            // 
            // BaseGroupedListBoxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "BaseGroupedListBoxControl";
            this.Size = new System.Drawing.Size(276, 400);
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsSelectionPanelControl)).EndInit();
            this.itemsSelectionPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clearAllHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linksPanelControl)).EndInit();
            this.linksPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.allHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invertHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noneHyperLinkEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootNodeImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.expandedRootNodeImageCollection)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private CustomTreeList treeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn valueTreeListColumn;
        private DevExpress.XtraEditors.PanelControl itemsSelectionPanelControl;
        private DevExpress.XtraEditors.HyperLinkEdit invertHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit noneHyperLinkEdit;
        private DevExpress.XtraEditors.HyperLinkEdit allHyperLinkEdit;
        private SearchButtonEdit searchButtonEdit;
        private DevExpress.XtraEditors.PanelControl linksPanelControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.LabelControl itemsNotFoundLabelControl;
        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.Utils.ImageCollection rootNodeImageCollection;
        private DevExpress.Utils.ImageCollection expandedRootNodeImageCollection;
        private DevExpress.XtraTreeList.Columns.TreeListColumn checkedNodesCountTreeListColumn;
        private DevExpress.XtraEditors.HyperLinkEdit clearAllHyperLinkEdit;

        protected static readonly Color ROOT_NODE_BACK_COLOR = Color.FromArgb(219, 235, 246);
        protected static readonly Color NOT_FILTERED_ROOT_NODE_BACK_COLOR = Color.FromArgb(235, 235, 235);
        private static readonly Color NOT_FILTERED_ROOT_NODE_FORE_COLOR = Color.FromArgb(85, 85, 85);
        private static readonly Color NODE_BORDER_COLOR = Color.FromArgb(208, 208, 208);
        private static readonly Color HIGHLIGHT_NODE_TEXT_BACK_COLOR = Color.DodgerBlue;
        private static readonly Color HIGHLIGHT_NODE_TEXT_FORE_COLOR = Color.White;
    }
}
