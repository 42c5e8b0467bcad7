using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.GamesFilterAppearance
{
	partial class GamesFilterAppearanceControl
	{
		private void InitializeComponent()
		{
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			this.groupControl = new DevExpress.XtraEditors.GroupControl();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.gameClientsTagsControl = new Tags.GameClientsTagsControl();
			this.standaloneBarDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.useFaceSettingsControl = new UseFaceSettingsControl();
			this.helpLabelControl = new DevExpress.XtraEditors.LabelControl();
			this.barManager = new DevExpress.XtraBars.BarManager();
			this.toolBar = new DevExpress.XtraBars.Bar();
			this.addFormatBarSubItem = new DevExpress.XtraBars.BarSubItem();
			this.addTableBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.addTournamentBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.copyIconsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.copySettingsBarSubItem = new DevExpress.XtraBars.BarSubItem();
			this.copyRowsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.copySettingsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.deleteRowsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.loadIconBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.pasteIconBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.clearIconBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.popupMenu = new DevExpress.XtraBars.PopupMenu();
			((System.ComponentModel.ISupportInitialize) (this.groupControl)).BeginInit();
			this.groupControl.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.popupMenu)).BeginInit();
			this.SuspendLayout();
			//$groupControl
			//
			this.groupControl.Controls.Add(this.tableLayoutPanel);
			this.groupControl.Controls.Add(this.helpLabelControl);
			this.groupControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupControl.Location = new System.Drawing.Point(0, 0);
			this.groupControl.Name = "groupControl";
			this.groupControl.Size = new System.Drawing.Size(320, 297);
			this.groupControl.TabIndex = 0;
			this.groupControl.Text = "Games formats filter";
			//
			//$tableLayoutPanel
			//
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.gameClientsTagsControl, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.standaloneBarDockControl, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.useFaceSettingsControl, 0, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(2, 20);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(316, 275);
			this.tableLayoutPanel.TabIndex = 16;
			//
			//$gameClientsTagsControl
			//
			this.gameClientsTagsControl.AppearancesChanged = null;
			this.gameClientsTagsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gameClientsTagsControl.Location = new System.Drawing.Point(3, 49);
			this.gameClientsTagsControl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.gameClientsTagsControl.Name = "gameClientsTagsControl";
			this.gameClientsTagsControl.Size = new System.Drawing.Size(310, 223);
			this.gameClientsTagsControl.TabIndex = 15;
			//
			//$standaloneBarDockControl
			//
			this.standaloneBarDockControl.CausesValidation = false;
			this.standaloneBarDockControl.Location = new System.Drawing.Point(0, 23);
			this.standaloneBarDockControl.Margin = new System.Windows.Forms.Padding(0);
			this.standaloneBarDockControl.Name = "standaloneBarDockControl";
			this.standaloneBarDockControl.Size = new System.Drawing.Size(310, 26);
			this.standaloneBarDockControl.Text = "standaloneBarDockControl1";
			//
			//$useFaceSettingsControl
			//
			this.useFaceSettingsControl.AutoSize = true;
			this.useFaceSettingsControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.useFaceSettingsControl.Checked = false;
			this.useFaceSettingsControl.Location = new System.Drawing.Point(3, 3);
			this.useFaceSettingsControl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.useFaceSettingsControl.Name = "useFaceSettingsControl";
			this.useFaceSettingsControl.Size = new System.Drawing.Size(218, 20);
			this.useFaceSettingsControl.TabIndex = 14;
			//
			//$helpLabelControl
			//
			this.helpLabelControl.Appearance.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.knowledgebasearticle;
			this.helpLabelControl.Appearance.Options.UseImage = true;
			this.helpLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.helpLabelControl.Cursor = System.Windows.Forms.Cursors.Hand;
			this.helpLabelControl.Location = new System.Drawing.Point(111, 2);
			this.helpLabelControl.Name = "helpLabelControl";
			this.helpLabelControl.Size = new System.Drawing.Size(19, 19);
			this.helpLabelControl.TabIndex = 12;
			this.helpLabelControl.ToolTip = "Open help on Bluefield Labs documentation website";
			this.helpLabelControl.Click += new System.EventHandler(this.helpLabelControl_Click);
			//
			//$barManager
			//
			this.barManager.AllowCustomization = false;
			this.barManager.AllowQuickCustomization = false;
			this.barManager.AllowShowToolbarsPopup = false;
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.toolBar});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.DockControls.Add(this.standaloneBarDockControl);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.addFormatBarSubItem, this.addTableBarButtonItem, this.addTournamentBarButtonItem, this.copySettingsBarSubItem, this.copyRowsBarButtonItem, this.copySettingsBarButtonItem, this.copyIconsBarButtonItem, this.deleteRowsBarButtonItem, this.loadIconBarButtonItem, this.pasteIconBarButtonItem, this.clearIconBarButtonItem});
			this.barManager.MaxItemId = 11;
			//
			//$toolBar
			//
			this.toolBar.BarName = "Tools";
			this.toolBar.DockCol = 0;
			this.toolBar.DockRow = 0;
			this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.toolBar.FloatLocation = new System.Drawing.Point(594, 208);
			this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.addFormatBarSubItem), new DevExpress.XtraBars.LinkPersistInfo(this.copyIconsBarButtonItem), new DevExpress.XtraBars.LinkPersistInfo(this.copySettingsBarSubItem), new DevExpress.XtraBars.LinkPersistInfo(this.deleteRowsBarButtonItem), new DevExpress.XtraBars.LinkPersistInfo(this.loadIconBarButtonItem, true), new DevExpress.XtraBars.LinkPersistInfo(this.pasteIconBarButtonItem), new DevExpress.XtraBars.LinkPersistInfo(this.clearIconBarButtonItem)});
			this.toolBar.OptionsBar.DrawBorder = false;
			this.toolBar.StandaloneBarDockControl = this.standaloneBarDockControl;
			this.toolBar.Text = "Tools";
			//
			//$addFormatBarSubItem
			//
			this.addFormatBarSubItem.Caption = "Add format";
			this.addFormatBarSubItem.Glyph = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.table_row_insert;
			this.addFormatBarSubItem.Id = 0;
			this.addFormatBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.addTableBarButtonItem), new DevExpress.XtraBars.LinkPersistInfo(this.addTournamentBarButtonItem)});
			this.addFormatBarSubItem.Name = "addFormatBarSubItem";
			this.addFormatBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
			toolTipItem1.Text = "Add format";
			superToolTip1.Items.Add(toolTipItem1);
			this.addFormatBarSubItem.SuperTip = superToolTip1;
			//
			//$addTableBarButtonItem
			//
			this.addTableBarButtonItem.Caption = "Add table format";
			this.addTableBarButtonItem.Id = 1;
			this.addTableBarButtonItem.Name = "addTableBarButtonItem";
			this.addTableBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addTableBarButtonItem_ItemClick);
			//
			//$addTournamentBarButtonItem
			//
			this.addTournamentBarButtonItem.Caption = "Add tournament format";
			this.addTournamentBarButtonItem.Id = 2;
			this.addTournamentBarButtonItem.Name = "addTournamentBarButtonItem";
			this.addTournamentBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addTournamentBarButtonItem_ItemClick);
			//
			//$copyIconsBarButtonItem
			//
			this.copyIconsBarButtonItem.Caption = "Copy icon from games list";
			this.copyIconsBarButtonItem.Glyph = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.copy_16x16;
			this.copyIconsBarButtonItem.Id = 6;
			this.copyIconsBarButtonItem.Name = "copyIconsBarButtonItem";
			toolTipItem2.Text = "Copy icon from games list";
			superToolTip2.Items.Add(toolTipItem2);
			this.copyIconsBarButtonItem.SuperTip = superToolTip2;
			this.copyIconsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyIconsBarButtonItem_ItemClick);
			//
			//$copySettingsBarSubItem
			//
			this.copySettingsBarSubItem.Caption = "Copy settings...";
			this.copySettingsBarSubItem.Glyph = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.copy_16x16;
			this.copySettingsBarSubItem.Id = 7;
			this.copySettingsBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.copyRowsBarButtonItem), new DevExpress.XtraBars.LinkPersistInfo(this.copySettingsBarButtonItem), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.copyIconsBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.Caption)});
			this.copySettingsBarSubItem.Name = "copySettingsBarSubItem";
			this.copySettingsBarSubItem.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
			toolTipItem3.Text = "Copy settings...";
			superToolTip3.Items.Add(toolTipItem3);
			this.copySettingsBarSubItem.SuperTip = superToolTip3;
			//
			//$copyRowsBarButtonItem
			//
			this.copyRowsBarButtonItem.Caption = "Copy formats list from default";
			this.copyRowsBarButtonItem.Id = 3;
			this.copyRowsBarButtonItem.Name = "copyRowsBarButtonItem";
			toolTipItem4.Text = "Copy formats list from default";
			superToolTip4.Items.Add(toolTipItem4);
			this.copyRowsBarButtonItem.SuperTip = superToolTip4;
			this.copyRowsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copyRowsBarButtonItem_ItemClick);
			//
			//$copySettingsBarButtonItem
			//
			this.copySettingsBarButtonItem.Caption = "Copy icon from default";
			this.copySettingsBarButtonItem.Id = 8;
			this.copySettingsBarButtonItem.Name = "copySettingsBarButtonItem";
			this.copySettingsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.copySettingsBarButtonItem_ItemClick);
			//
			//$deleteRowsBarButtonItem
			//
			this.deleteRowsBarButtonItem.Caption = "Delete selected formats";
			this.deleteRowsBarButtonItem.Glyph = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.table_row_delete;
			this.deleteRowsBarButtonItem.Id = 4;
			this.deleteRowsBarButtonItem.Name = "deleteRowsBarButtonItem";
			toolTipItem5.Text = "Delete selected formats";
			superToolTip5.Items.Add(toolTipItem5);
			this.deleteRowsBarButtonItem.SuperTip = superToolTip5;
			this.deleteRowsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteRowsBarButtonItem_ItemClick);
			//
			//$loadIconBarButtonItem
			//
			this.loadIconBarButtonItem.Caption = "Load icon from disk";
			this.loadIconBarButtonItem.Glyph = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.Open;
			this.loadIconBarButtonItem.Id = 5;
			this.loadIconBarButtonItem.Name = "loadIconBarButtonItem";
			toolTipItem6.Text = "Load icon from disk (F2)";
			superToolTip6.Items.Add(toolTipItem6);
			this.loadIconBarButtonItem.SuperTip = superToolTip6;
			this.loadIconBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.loadIconBarButtonItem_ItemClick);
			//
			//$pasteIconBarButtonItem
			//
			this.pasteIconBarButtonItem.Caption = "Paste icon from clipboard";
			this.pasteIconBarButtonItem.Glyph = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.paste_16x16;
			this.pasteIconBarButtonItem.Id = 9;
			this.pasteIconBarButtonItem.Name = "pasteIconBarButtonItem";
			toolTipItem7.Text = "Paste icon from clipboard (Ctrl+V)";
			superToolTip7.Items.Add(toolTipItem7);
			this.pasteIconBarButtonItem.SuperTip = superToolTip7;
			this.pasteIconBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.pasteIconBarButtonItem_ItemClick);
			//
			//$clearIconBarButtonItem
			//
			this.clearIconBarButtonItem.Caption = "Clear icon";
			this.clearIconBarButtonItem.Glyph = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.Delete;
			this.clearIconBarButtonItem.Id = 10;
			this.clearIconBarButtonItem.Name = "clearIconBarButtonItem";
			toolTipItem8.Text = "Clear icon (Delete)";
			superToolTip8.Items.Add(toolTipItem8);
			this.clearIconBarButtonItem.SuperTip = superToolTip8;
			this.clearIconBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.clearIconBarButtonItem_ItemClick);
			//
			//$barDockControlTop
			//
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(320, 0);
			//
			//$barDockControlBottom
			//
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 297);
			this.barDockControlBottom.Size = new System.Drawing.Size(320, 0);
			//
			//$barDockControlLeft
			//
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 297);
			//
			//$barDockControlRight
			//
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(320, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 297);
			//
			//$popupMenu
			//
			this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.addTableBarButtonItem), new DevExpress.XtraBars.LinkPersistInfo(this.addTournamentBarButtonItem), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.copyRowsBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.Caption), new DevExpress.XtraBars.LinkPersistInfo(this.copySettingsBarButtonItem), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.copyIconsBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.Caption), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.deleteRowsBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.Caption), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.loadIconBarButtonItem, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Caption), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.pasteIconBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.Caption), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.clearIconBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.Caption)});
			this.popupMenu.Manager = this.barManager;
			this.popupMenu.Name = "popupMenu";
			//
			//$GamesFilterAppearanceControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupControl);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "GamesFilterAppearanceControl";
			this.Size = new System.Drawing.Size(320, 297);
			((System.ComponentModel.ISupportInitialize) (this.groupControl)).EndInit();
			this.groupControl.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize) (this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.popupMenu)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region Component methods

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Component fields
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.GroupControl groupControl;
		private UseFaceSettingsControl useFaceSettingsControl;
		private Tags.GameClientsTagsControl gameClientsTagsControl;
		private DevExpress.XtraEditors.LabelControl helpLabelControl;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControl;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.Bar toolBar;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.PopupMenu popupMenu;
		private DevExpress.XtraBars.BarSubItem addFormatBarSubItem;
		private DevExpress.XtraBars.BarButtonItem addTableBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem addTournamentBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem copyRowsBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem deleteRowsBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem loadIconBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem copyIconsBarButtonItem;
		private DevExpress.XtraBars.BarSubItem copySettingsBarSubItem;
		private DevExpress.XtraBars.BarButtonItem copySettingsBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem pasteIconBarButtonItem;
		private DevExpress.XtraBars.BarButtonItem clearIconBarButtonItem;
		#endregion

		private GamesFilterAppearanceControl()
		{
			InitializeComponent();
			gameClientsTagsControl.SetTagColumnCaption("Format");
			addTableBarButtonItem.Tag = Tags.TagType.TableAttribute;
			addTournamentBarButtonItem.Tag = Tags.TagType.TournamentAttribute;
			EnableControls();
		}
	}
}
