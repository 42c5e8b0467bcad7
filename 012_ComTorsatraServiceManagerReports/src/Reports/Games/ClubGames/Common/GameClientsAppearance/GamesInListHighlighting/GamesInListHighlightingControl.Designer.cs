using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.GamesInListHighlighting
{
    partial class GamesInListHighlightingControl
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
            DevExpress.Utils.SuperToolTip addRowSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem addRowToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip copySuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem copyToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip deleteRowsSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem deleteRowsToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip loadIconSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem loadIconToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip pasteIconSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem pasteIconToolTipItem = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip clearIconSuperToolTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem clearIconToolTipItem = new DevExpress.Utils.ToolTipItem();
            this.groupControl = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl = new DevExpress.XtraEditors.PanelControl();
            this.standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.addRowBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.addCustomTagBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.addTableAttributeBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.addTournamentAttributeBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.copyBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.copyRowsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.copySettingsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.deleteRowsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.loadIconBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.pasteIconBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.clearIconBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.useFaceSettingsControl = new UseFaceSettingsControl();
            this.desktopAndMobileGameClientsTagsControl = new DesktopAndMobileGameClientsTagsControl();
            this.helpLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).BeginInit();
            this.groupControl.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).BeginInit();
            this.panelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl
            // 
            this.groupControl.Controls.Add(this.tableLayoutPanel);
            this.groupControl.Controls.Add(this.helpLabelControl);
            this.groupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl.Location = new System.Drawing.Point(0, 0);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(433, 427);
            this.groupControl.TabIndex = 0;
            this.groupControl.Text = "Highlight games in list";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.panelControl, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.useFaceSettingsControl, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.desktopAndMobileGameClientsTagsControl, 0, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(2, 23);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(429, 402);
            this.tableLayoutPanel.TabIndex = 15;
            // 
            // panelControl
            // 
            this.panelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl.Controls.Add(this.standaloneBarDockControl);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl.Location = new System.Drawing.Point(0, 24);
            this.panelControl.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(429, 26);
            this.panelControl.TabIndex = 15;
            // 
            // standaloneBarDockControl
            // 
            this.standaloneBarDockControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.standaloneBarDockControl.CausesValidation = false;
            this.standaloneBarDockControl.Location = new System.Drawing.Point(0, 0);
            this.standaloneBarDockControl.Manager = this.barManager;
            this.standaloneBarDockControl.Margin = new System.Windows.Forms.Padding(0);
            this.standaloneBarDockControl.Name = "standaloneBarDockControl";
            this.standaloneBarDockControl.Size = new System.Drawing.Size(275, 26);
            this.standaloneBarDockControl.Text = "standaloneBarDockControl1";
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockControls.Add(this.standaloneBarDockControl);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.addRowBarSubItem,
            this.addCustomTagBarButtonItem,
            this.addTableAttributeBarButtonItem,
            this.addTournamentAttributeBarButtonItem,
            this.copyBarSubItem,
            this.copyRowsBarButtonItem,
            this.copySettingsBarButtonItem,
            this.deleteRowsBarButtonItem,
            this.loadIconBarButtonItem,
            this.pasteIconBarButtonItem,
            this.clearIconBarButtonItem});
            this.barManager.MaxItemId = 11;
            // 
            // toolBar
            // 
            this.toolBar.BarName = "Tools";
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.toolBar.FloatLocation = new System.Drawing.Point(581, 206);
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addRowBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyBarSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteRowsBarButtonItem)});
            this.toolBar.OptionsBar.DrawBorder = false;
            this.toolBar.StandaloneBarDockControl = this.standaloneBarDockControl;
            this.toolBar.Text = "Tools";
            // 
            // addRowBarSubItem
            // 
            this.addRowBarSubItem.Caption = "Add tag/attribute";
            this.addRowBarSubItem.Id = 0;
            this.addRowBarSubItem.ImageOptions.Image = Resources.table_row_insert;
            this.addRowBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addCustomTagBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.addTableAttributeBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.addTournamentAttributeBarButtonItem)});
            this.addRowBarSubItem.Name = "addRowBarSubItem";
            this.addRowBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            addRowToolTipItem.Text = "Add tag/attribute";
            addRowSuperToolTip.Items.Add(addRowToolTipItem);
            this.addRowBarSubItem.SuperTip = addRowSuperToolTip;
            // 
            // addCustomTagBarButtonItem
            // 
            this.addCustomTagBarButtonItem.Caption = "Add tag";
            this.addCustomTagBarButtonItem.Id = 1;
            this.addCustomTagBarButtonItem.Name = "addCustomTagBarButtonItem";
            this.addCustomTagBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addCustomTagBarButtonItem_ItemClick);
            // 
            // addTableAttributeBarButtonItem
            // 
            this.addTableAttributeBarButtonItem.Caption = "Add cash game attribute";
            this.addTableAttributeBarButtonItem.Id = 2;
            this.addTableAttributeBarButtonItem.Name = "addTableAttributeBarButtonItem";
            this.addTableAttributeBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addTableAttributeBarButtonItem_ItemClick);
            // 
            // addTournamentAttributeBarButtonItem
            // 
            this.addTournamentAttributeBarButtonItem.Caption = "Add tournament attribute";
            this.addTournamentAttributeBarButtonItem.Id = 3;
            this.addTournamentAttributeBarButtonItem.Name = "addTournamentAttributeBarButtonItem";
            this.addTournamentAttributeBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addTournamentAttributeBarButtonItem_ItemClick);
            // 
            // copyBarSubItem
            // 
            this.copyBarSubItem.Caption = "Copy from default settings";
            this.copyBarSubItem.Id = 4;
            this.copyBarSubItem.ImageOptions.Image = Resources.copy_16x16;
            this.copyBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.copyRowsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.copySettingsBarButtonItem)});
            this.copyBarSubItem.Name = "copyBarSubItem";
            this.copyBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            copyToolTipItem.Text = "Copy from default settings";
            copySuperToolTip.Items.Add(copyToolTipItem);
            this.copyBarSubItem.SuperTip = copySuperToolTip;
            // 
            // copyRowsBarButtonItem
            // 
            this.copyRowsBarButtonItem.Caption = "Copy tags/attributes list from default";
            this.copyRowsBarButtonItem.Id = 5;
            this.copyRowsBarButtonItem.Name = "copyRowsBarButtonItem";
            this.copyRowsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyRowsBarButtonItem_ItemClick);
            // 
            // copySettingsBarButtonItem
            // 
            this.copySettingsBarButtonItem.Caption = "Copy formatting from default";
            this.copySettingsBarButtonItem.Id = 6;
            this.copySettingsBarButtonItem.Name = "copySettingsBarButtonItem";
            this.copySettingsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copySettingsBarButtonItem_ItemClick);
            // 
            // deleteRowsBarButtonItem
            // 
            this.deleteRowsBarButtonItem.Caption = "Delete selected tags/attributes";
            this.deleteRowsBarButtonItem.Id = 7;
            this.deleteRowsBarButtonItem.ImageOptions.Image = Resources.table_row_delete;
            this.deleteRowsBarButtonItem.Name = "deleteRowsBarButtonItem";
            deleteRowsToolTipItem.Text = "Delete selected tags/attributes";
            deleteRowsSuperToolTip.Items.Add(deleteRowsToolTipItem);
            this.deleteRowsBarButtonItem.SuperTip = deleteRowsSuperToolTip;
            this.deleteRowsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteRowsBarButtonItem_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(433, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 427);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(433, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 427);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(433, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 427);
            // 
            // loadIconBarButtonItem
            // 
            this.loadIconBarButtonItem.Caption = "Load icon from disk";
            this.loadIconBarButtonItem.Id = 8;
            this.loadIconBarButtonItem.ImageOptions.Image = Resources.Open;
            this.loadIconBarButtonItem.Name = "loadIconBarButtonItem";
            loadIconToolTipItem.Text = "Load icon from disk (F2)";
            loadIconSuperToolTip.Items.Add(loadIconToolTipItem);
            this.loadIconBarButtonItem.SuperTip = loadIconSuperToolTip;
            this.loadIconBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.loadIconBarButtonItem_ItemClick);
            // 
            // pasteIconBarButtonItem
            // 
            this.pasteIconBarButtonItem.Caption = "Paste icon from clipboard";
            this.pasteIconBarButtonItem.Id = 9;
            this.pasteIconBarButtonItem.ImageOptions.Image = Resources.paste_16x16;
            this.pasteIconBarButtonItem.Name = "pasteIconBarButtonItem";
            pasteIconToolTipItem.Text = "Paste icon from clipboard (Ctrl+V)";
            pasteIconSuperToolTip.Items.Add(pasteIconToolTipItem);
            this.pasteIconBarButtonItem.SuperTip = pasteIconSuperToolTip;
            this.pasteIconBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pasteIconBarButtonItem_ItemClick);
            // 
            // clearIconBarButtonItem
            // 
            this.clearIconBarButtonItem.Caption = "Clear icon";
            this.clearIconBarButtonItem.Id = 10;
            this.clearIconBarButtonItem.ImageOptions.Image = Resources.Delete;
            this.clearIconBarButtonItem.Name = "clearIconBarButtonItem";
            clearIconToolTipItem.Text = "Clear icon (Delete)";
            clearIconSuperToolTip.Items.Add(clearIconToolTipItem);
            this.clearIconBarButtonItem.SuperTip = clearIconSuperToolTip;
            this.clearIconBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.clearIconBarButtonItem_ItemClick);
            // 
            // useFaceSettingsControl
            // 
            this.useFaceSettingsControl.AutoSize = true;
            this.useFaceSettingsControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.useFaceSettingsControl.Checked = false;
            this.useFaceSettingsControl.Location = new System.Drawing.Point(3, 3);
            this.useFaceSettingsControl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.useFaceSettingsControl.Name = "useFaceSettingsControl";
            this.useFaceSettingsControl.Size = new System.Drawing.Size(219, 21);
            this.useFaceSettingsControl.TabIndex = 14;
            // 
            // desktopAndMobileGameClientsTagsControl
            // 
            this.desktopAndMobileGameClientsTagsControl.AppearancesChanged = null;
            this.desktopAndMobileGameClientsTagsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.desktopAndMobileGameClientsTagsControl.Location = new System.Drawing.Point(3, 53);
            this.desktopAndMobileGameClientsTagsControl.Name = "desktopAndMobileGameClientsTagsControl";
            this.desktopAndMobileGameClientsTagsControl.Size = new System.Drawing.Size(423, 346);
            this.desktopAndMobileGameClientsTagsControl.TabIndex = 16;
            // 
            // helpLabelControl
            // 
            this.helpLabelControl.Appearance.Image = Resources.knowledgebasearticle;
            this.helpLabelControl.Appearance.Options.UseImage = true;
            this.helpLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.helpLabelControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpLabelControl.Location = new System.Drawing.Point(116, 2);
            this.helpLabelControl.Name = "helpLabelControl";
            this.helpLabelControl.Size = new System.Drawing.Size(19, 19);
            this.helpLabelControl.TabIndex = 10;
            this.helpLabelControl.ToolTip = "Open help on Fabrikam Studio documentation website";
            this.helpLabelControl.Click += new System.EventHandler(this.helpLabelControl_Click);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.addCustomTagBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.addTableAttributeBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.addTournamentAttributeBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.copyRowsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.copySettingsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.deleteRowsBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.Caption),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.loadIconBarButtonItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Caption),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.pasteIconBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.Caption),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.clearIconBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.Caption)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // GamesInListHighlightingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GamesInListHighlightingControl";
            this.Size = new System.Drawing.Size(433, 427);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl)).EndInit();
            this.groupControl.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl)).EndInit();
            this.panelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.GroupControl groupControl;
        private DevExpress.XtraEditors.LabelControl helpLabelControl;
        private UseFaceSettingsControl useFaceSettingsControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.PanelControl panelControl;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar toolBar;
        private DevExpress.XtraBars.BarSubItem addRowBarSubItem;
        private DevExpress.XtraBars.BarButtonItem addCustomTagBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem addTableAttributeBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem addTournamentAttributeBarButtonItem;
        private DevExpress.XtraBars.BarSubItem copyBarSubItem;
        private DevExpress.XtraBars.BarButtonItem copyRowsBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem copySettingsBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem deleteRowsBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem loadIconBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem pasteIconBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem clearIconBarButtonItem;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DesktopAndMobileGameClientsTagsControl desktopAndMobileGameClientsTagsControl;
    }
}
