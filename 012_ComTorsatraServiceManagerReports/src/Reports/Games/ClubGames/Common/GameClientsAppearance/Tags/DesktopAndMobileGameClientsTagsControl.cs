/*
 * Shows and edits per-tag appearance settings for desktop and mobile game clients in a banded
 * DevExpress grid, with rows grouped by tag type. The constructor builds the designer layout,
 * passes the grid, view and tag column to the base class, fills the weight choices and wires
 * editor and view events. Cells are displayed with plain text or picture editors, and
 * CustomRowCellEditForEditing swaps in a color picker, weight combo, image editor or tag combo
 * only once a cell starts editing. RowCellStyle paints each color and weight cell with the row's
 * own colors and boldness, so the grid previews the result. SetWindfallAppearance reduces the grid
 * to ungrouped tag and icon columns.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;

    using Com.Torsatra.ServiceManager.Reports.Common.GUI;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.View;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags.View;

    /// <summary>
    /// Grid-specific layout and editors; menu, presenter, group names, weight constants and several
    /// event handlers come from the base class.
    /// </summary>
    internal class DesktopAndMobileGameClientsTagsControl : GameClientsTagsControlTools
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// One color picker is shared by all four color columns, both foreground and background.
        /// </summary>
        private RepositoryItemColorPickEdit colorRepositoryItemColorPickEdit;
        private RepositoryItemComboBox tagRepositoryItemComboBox;
        /// <summary>
        /// Shared by both weight columns; its items are filled in the constructor.
        /// </summary>
        private RepositoryItemComboBox weightRepositoryItemComboBox;
        /// <summary>
        /// Display-time editor for both icon columns, so icon cells show the picture rather than
        /// text.
        /// </summary>
        private RepositoryItemPictureEdit iconRepositoryItemPictureEdit;
        private BandedGridView gridView;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn typeGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn tagGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn iconDesktopGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn backgroundDesktopColorGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colorDesktopGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn weightDesktopGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn iconMobileGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colorMobileGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn weightMobileGridColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn backgroundMobileGridColumn;
        /// <summary>
        /// Edit-time editor for icon cells; the designer sets it to store pictures as byte arrays,
        /// matching the icon columns' byte[] type.
        /// </summary>
        private RepositoryItemImageEdit iconRepositoryItemImageEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand tagGridBand;
        /// <summary>
        /// The two device bands group the icon, color, weight and background columns under
        /// "Desktop" and "Mobile" headers.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand DesktopGridBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand MobileGridBand;

        public DesktopAndMobileGameClientsTagsControl()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because the grid, view and tag column are null
            // until the designer code creates them.
            this.SetComponents(this.gridControl, this.gridView, this.tagGridColumn);
            // Replaces the designer's black automatic color with Color.Empty.
            this.colorRepositoryItemColorPickEdit.AutomaticColor = Color.Empty;
            // An empty string stands for normal weight and BOLD_ID for bold, matching the painting
            // and display code that treats any null or empty weight as regular.
            var weightsDictionary = new Dictionary<string, string>
            {
                { string.Empty, NORMAL },
                { BOLD_ID, BOLD }
            };
            ComboHelper.AddComboDictionaryItems(weightsDictionary, this.weightRepositoryItemComboBox);
            this.iconDesktopGridColumn.ColumnEdit = this.iconRepositoryItemPictureEdit;
            this.iconMobileGridColumn.ColumnEdit = this.iconRepositoryItemPictureEdit;
            // Runs last so that no handler fires while the editors above are still being
            // configured.
            this.SubscribeToEvents();
        }

        /// <summary>
        /// Some handlers wired here are inherited, so the order in which they are attached matters
        /// only within each event.
        /// </summary>
        private void SubscribeToEvents()
        {
            this.tagRepositoryItemComboBox.EditValueChanged += this.tagRepositoryItemComboBox_EditValueChanged;
            this.iconRepositoryItemPictureEdit.KeyDown += this.iconRepositoryItem_KeyDown;
            this.colorRepositoryItemColorPickEdit.CustomDisplayText += this.repositoryItemColorPickEdit_CustomDisplayText;
            this.weightRepositoryItemComboBox.DrawItem += this.weightRepositoryItemComboBox_DrawItem;
            this.weightRepositoryItemComboBox.CloseUp += this.weightRepositoryItemComboBox_CloseUp;
            this.weightRepositoryItemComboBox.Popup += this.weightRepositoryItemComboBox_Popup;
            this.weightRepositoryItemComboBox.CustomDisplayText += this.weightRepositoryItemComboBox_CustomDisplayText;
            this.iconRepositoryItemImageEdit.DoubleClick += this.iconRepositoryItem_DoubleClick;
            this.iconRepositoryItemImageEdit.KeyDown += this.iconRepositoryItem_KeyDown;
            this.iconRepositoryItemImageEdit.EditValueChanging += this.iconRepositoryItemImageEdit_EditValueChanging;
            this.iconRepositoryItemImageEdit.Popup += this.iconRepositoryItemImageEdit_Popup;
            this.gridView.CellValueChanged += this.gridView_CellValueChanged;
            // Row count and row height events are handled by inherited code, which shares this
            // view.
            this.gridView.RowCountChanged += this.gridView_RowCountChanged;
            this.gridView.CalcRowHeight += this.gridView_CalcRowHeight;
            this.gridView.GotFocus += this.gridView_GotFocus;
        }

        /// <summary>
        /// On focus, column errors left from earlier validation are cleared and the data is
        /// reloaded, so values changed while the grid was unfocused appear.
        /// </summary>
        private void gridView_GotFocus(object sender, EventArgs e)
        {
            this.gridView.ClearColumnErrors();
            this.gridControl.RefreshDataSource();
        }

        private void iconRepositoryItemImageEdit_Popup(object sender, EventArgs e)
        {
            // The image editor's popup hosts a PictureEdit; its file dialog filter is set each
            // time the popup opens.
            if (((ImageEdit)sender).GetPopupEditForm().ActiveControl is PictureEdit activeControl)
            {
                this.SetImageDialogFilter(activeControl.Properties);
            }
        }

        /// <summary>
        /// Hides every color, background and weight column and the bands, leaving only the tag and
        /// icon columns, with auto-height rows and no grouping.
        /// </summary>
        public void SetWindfallAppearance()
        {
            this.gridView.OptionsView.ShowBands = false;
            this.colorDesktopGridColumn.Visible = false;
            this.colorMobileGridColumn.Visible = false;
            this.backgroundMobileGridColumn.Visible = false;
            this.backgroundDesktopColorGridColumn.Visible = false;
            this.weightDesktopGridColumn.Visible = false;
            this.weightMobileGridColumn.Visible = false;
            this.SetRowAutoHeight();
            this.HideTypeColumn();
        }

        public void SetDesktopIconColumnCaption(string caption)
        {
            this.iconDesktopGridColumn.Caption = caption;
        }

        public void SetMobileIconColumnCaption(string caption)
        {
            this.iconMobileGridColumn.Caption = caption;
        }

        /// <summary>
        /// Clearing GroupIndex removes the grouping by type that the designer sets up, so rows
        /// become a flat list sorted by type; the column is then hidden as well.
        /// </summary>
        private void HideTypeColumn()
        {
            this.typeGridColumn.GroupIndex = -1;
            this.typeGridColumn.Visible = false;
        }

        public void SetRowAutoHeight()
        {
            // Rows grow to fit their content, and Zoom scales each icon to the cell instead of
            // clipping it.
            this.gridView.OptionsView.RowAutoHeight = true;
            this.iconRepositoryItemPictureEdit.SizeMode = PictureSizeMode.Zoom;
        }

        /// <summary>
        /// Rows that are not ClientsTagAppearanceRowViewModel keep the default style.
        /// </summary>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (this.gridView.GetRow(e.RowHandle) is ClientsTagAppearanceRowViewModel row)
            {
                // Both the color cell and the background cell of a device use that device's text
                // color on its background color, so each previews the final look.
                if (e.Column == this.colorDesktopGridColumn || e.Column == this.backgroundDesktopColorGridColumn)
                {
                    e.Appearance.ForeColor = row.DesktopColor;
                    e.Appearance.BackColor = row.DesktopBackgroundColor;
                }
                else if (e.Column == this.colorMobileGridColumn || e.Column == this.backgroundMobileGridColumn)
                {
                    e.Appearance.ForeColor = row.MobileColor;
                    // An empty mobile background is drawn gray, so a mobile text color still shows
                    // against it.
                    e.Appearance.BackColor = row.MobileBackgroundColor.IsEmpty ? Color.Gray : row.MobileBackgroundColor;
                }
                else
                {
                    e.Appearance.ForeColor = Color.Black;
                }

                // Only the color and weight cells take the bold style; for example, a row with
                // DesktopWeight "" shows regular, while any non-empty value shows bold.
                if (e.Column == this.colorDesktopGridColumn || e.Column == this.weightDesktopGridColumn)
                {
                    e.Appearance.FontStyleDelta = string.IsNullOrEmpty(row.DesktopWeight) ? FontStyle.Regular : FontStyle.Bold;
                }
                else if (e.Column == this.colorMobileGridColumn || e.Column == this.weightMobileGridColumn)
                {
                    e.Appearance.FontStyleDelta = string.IsNullOrEmpty(row.MobileWeight) ? FontStyle.Regular : FontStyle.Bold;
                }
            }
        }

        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Clicks on headers, group rows or empty space show no menu.
            if (!e.HitInfo.InDataRow)
            {
                return;
            }

            var popupMenu = this.menu.PopupMenu;
            var row = (AppearanceViewModel)this.gridView.GetRow(e.HitInfo.RowHandle);
            for (int i = 0, linkCount = popupMenu.ItemLinks.Count; i < linkCount; i++)
            {
                var itemLink = popupMenu.ItemLinks[i];
                // An item with no Tag shows on every row, while an item tagged with a TagType
                // shows only on rows of that type.
                itemLink.Visible = (itemLink.Item.Tag == null) || itemLink.Item.Tag.Equals(row.Type);
            }

            // Image actions are enabled only when the clicked column holds byte[] data, which here
            // means the two icon columns.
            this.presenter.ImageActionMenuEnable(e.HitInfo.Column.ColumnType == typeof(byte[]));
            popupMenu.ShowPopup(this.gridControl.PointToScreen(e.Point));
        }

        /// <summary>
        /// Every column except the icon columns is displayed with a plain text editor, so color,
        /// weight and combo cells show only their display text until edited.
        /// </summary>
        private void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column == this.iconDesktopGridColumn || e.Column == this.iconMobileGridColumn)
            {
                return;
            }

            e.RepositoryItem = new RepositoryItemTextEdit();
        }

        /// <summary>
        /// These editors apply only to the cell being edited; display stays governed by
        /// CustomRowCellEdit.
        /// </summary>
        private void gridView_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            // Matches all four color columns by their data type instead of by name.
            if (e.Column.ColumnType == typeof(Color))
            {
                e.RepositoryItem = this.colorRepositoryItemColorPickEdit;
            }
            else if (e.Column == this.weightDesktopGridColumn || e.Column == this.weightMobileGridColumn)
            {
                e.RepositoryItem = this.weightRepositoryItemComboBox;
            }
            else if (e.Column == this.iconDesktopGridColumn || e.Column == this.iconMobileGridColumn)
            {
                // The shared image editor's preview list is rebuilt for each edit, so it never
                // shows the icon of a previously edited cell.
                var imageCollection = new DevExpress.Utils.ImageCollection();
                if (e.CellValue == null)
                {
                    // An empty icon cell clears the preview list.
                    this.iconRepositoryItemImageEdit.Images = null;
                }
                else
                {
                    // Stored icon bytes are converted to an Image through the presenter and become
                    // the single preview entry.
                    imageCollection.AddImage(this.presenter.ConvertByteArrayToImage(e.CellValue as byte[]));
                    this.iconRepositoryItemImageEdit.Images = imageCollection;
                }

                e.RepositoryItem = this.iconRepositoryItemImageEdit;
            }
            else if (e.Column == this.tagGridColumn)
            {
                e.RepositoryItem = this.tagRepositoryItemComboBox;
                var row = (AppearanceViewModel)this.gridView.GetRow(e.RowHandle);
                var type = row.Type;
                // The tag list depends on the row, so it is cleared and refilled from the
                // presenter on every edit.
                this.tagRepositoryItemComboBox.Items.Clear();
                this.tagRepositoryItemComboBox.Items.AddRange(this.presenter.GetAvailableTags(row));
                // Only custom tags accept typed text; other types must be picked from the list.
                this.tagRepositoryItemComboBox.TextEditStyle = (type == TagType.CustomTag) ? DevExpress.XtraEditors.Controls.TextEditStyles.Standard : DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            }
        }

        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Group rows show the mapped name for their TagType, or keep the default text when
            // groupNames is null or has no entry for that type.
            if (e.IsForGroupRow)
            {
                var type = (TagType)e.Value;
                if (this.groupNames != null && this.groupNames.ContainsKey(type))
                {
                    e.DisplayText = this.groupNames[type];
                }
            }
            else
            {
                if (e.Column.ColumnType == typeof(Color))
                {
                    var color = (Color)e.Value;
                    // Colors display as HTML text; for example, a color built from 255, 0, 0 shows
                    // as "#FF0000".
                    e.DisplayText = System.Drawing.ColorTranslator.ToHtml(color);
                }
                else if (e.Column == this.weightDesktopGridColumn || e.Column == this.weightMobileGridColumn)
                {
                    // A null or empty weight reads as NORMAL and any other value as BOLD, the same
                    // rule RowCellStyle uses for the font.
                    e.DisplayText = string.IsNullOrEmpty(e.Value as string) ? NORMAL : BOLD; 
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.tagGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.typeGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.tagGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.tagRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.DesktopGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.iconDesktopGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.iconRepositoryItemPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colorDesktopGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colorRepositoryItemColorPickEdit = new DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit();
            this.weightDesktopGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.weightRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.backgroundDesktopColorGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.MobileGridBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.iconMobileGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colorMobileGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.weightMobileGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.backgroundMobileGridColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.iconRepositoryItemImageEdit = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tagRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconRepositoryItemPictureEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorRepositoryItemColorPickEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weightRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconRepositoryItemImageEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new RepositoryItem[] {
            this.colorRepositoryItemColorPickEdit,
            this.weightRepositoryItemComboBox,
            this.tagRepositoryItemComboBox,
            this.iconRepositoryItemPictureEdit,
            this.iconRepositoryItemImageEdit});
            this.gridControl.Size = new System.Drawing.Size(310, 262);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.Silver;
            this.gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView.Appearance.GroupRow.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.gridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.GroupRow.Options.UseFont = true;
            this.gridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.tagGridBand,
            this.DesktopGridBand,
            this.MobileGridBand});
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.typeGridColumn,
            this.tagGridColumn,
            this.iconDesktopGridColumn,
            this.backgroundDesktopColorGridColumn,
            this.colorDesktopGridColumn,
            this.weightDesktopGridColumn,
            this.iconMobileGridColumn,
            this.colorMobileGridColumn,
            this.weightMobileGridColumn,
            this.backgroundMobileGridColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupCount = 1;
            this.gridView.GroupFormat = "[#image]{1} {2}";
            this.gridView.HorzScrollStep = 1;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.typeGridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView.RowCellStyle += this.gridView_RowCellStyle;
            this.gridView.CustomRowCellEdit += this.gridView_CustomRowCellEdit;
            this.gridView.CustomRowCellEditForEditing += this.gridView_CustomRowCellEditForEditing;
            this.gridView.PopupMenuShowing += this.gridView_PopupMenuShowing;
            this.gridView.CustomColumnDisplayText += this.gridView_CustomColumnDisplayText;
            // 
            // tagGridBand
            // 
            this.tagGridBand.Caption = "tagGridBand";
            this.tagGridBand.Columns.Add(this.typeGridColumn);
            this.tagGridBand.Columns.Add(this.tagGridColumn);
            this.tagGridBand.Name = "tagGridBand";
            this.tagGridBand.OptionsBand.ShowCaption = false;
            this.tagGridBand.VisibleIndex = 0;
            this.tagGridBand.Width = 81;
            // 
            // typeGridColumn
            // 
            this.typeGridColumn.Caption = "Type";
            this.typeGridColumn.FieldName = "Type";
            this.typeGridColumn.Name = "typeGridColumn";
            this.typeGridColumn.Width = 41;
            // 
            // tagGridColumn
            // 
            this.tagGridColumn.Caption = "Tag";
            this.tagGridColumn.ColumnEdit = this.tagRepositoryItemComboBox;
            this.tagGridColumn.FieldName = "Tag";
            this.tagGridColumn.MinWidth = 60;
            this.tagGridColumn.Name = "tagGridColumn";
            this.tagGridColumn.Visible = true;
            this.tagGridColumn.Width = 81;
            // 
            // tagRepositoryItemComboBox
            // 
            this.tagRepositoryItemComboBox.AutoHeight = false;
            this.tagRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tagRepositoryItemComboBox.Name = "tagRepositoryItemComboBox";
            // 
            // DesktopGridBand
            // 
            this.DesktopGridBand.AppearanceHeader.Options.UseTextOptions = true;
            this.DesktopGridBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.DesktopGridBand.Caption = "Desktop";
            this.DesktopGridBand.Columns.Add(this.iconDesktopGridColumn);
            this.DesktopGridBand.Columns.Add(this.colorDesktopGridColumn);
            this.DesktopGridBand.Columns.Add(this.weightDesktopGridColumn);
            this.DesktopGridBand.Columns.Add(this.backgroundDesktopColorGridColumn);
            this.DesktopGridBand.Name = "DesktopGridBand";
            this.DesktopGridBand.VisibleIndex = 1;
            this.DesktopGridBand.Width = 270;
            // 
            // iconDesktopGridColumn
            // 
            this.iconDesktopGridColumn.Caption = "Icon";
            this.iconDesktopGridColumn.ColumnEdit = this.iconRepositoryItemPictureEdit;
            this.iconDesktopGridColumn.FieldName = "DesktopIconData";
            this.iconDesktopGridColumn.MinWidth = 60;
            this.iconDesktopGridColumn.Name = "iconDesktopGridColumn";
            this.iconDesktopGridColumn.ToolTip = "Load icon from disk (F2) or paste it from clipboard (Ctrl+V)";
            this.iconDesktopGridColumn.Visible = true;
            this.iconDesktopGridColumn.Width = 60;
            // 
            // iconRepositoryItemPictureEdit
            // 
            this.iconRepositoryItemPictureEdit.Name = "iconRepositoryItemPictureEdit";
            this.iconRepositoryItemPictureEdit.NullText = " ";
            // 
            // colorDesktopGridColumn
            // 
            this.colorDesktopGridColumn.Caption = "Color";
            this.colorDesktopGridColumn.ColumnEdit = this.colorRepositoryItemColorPickEdit;
            this.colorDesktopGridColumn.FieldName = "DesktopColor";
            this.colorDesktopGridColumn.MinWidth = 60;
            this.colorDesktopGridColumn.Name = "colorDesktopGridColumn";
            this.colorDesktopGridColumn.Visible = true;
            this.colorDesktopGridColumn.Width = 60;
            // 
            // colorRepositoryItemColorPickEdit
            // 
            this.colorRepositoryItemColorPickEdit.AutoHeight = false;
            this.colorRepositoryItemColorPickEdit.AutomaticColor = System.Drawing.Color.Black;
            this.colorRepositoryItemColorPickEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorRepositoryItemColorPickEdit.ColorAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.colorRepositoryItemColorPickEdit.ColorDialogOptions.AllowTransparency = false;
            this.colorRepositoryItemColorPickEdit.ColorDialogOptions.ShowMakeWebSafeButton = false;
            this.colorRepositoryItemColorPickEdit.ColorDialogOptions.ShowTabs = DevExpress.XtraEditors.ShowTabs.RGBModel;
            this.colorRepositoryItemColorPickEdit.Name = "colorRepositoryItemColorPickEdit";
            this.colorRepositoryItemColorPickEdit.ShowSystemColors = false;
            this.colorRepositoryItemColorPickEdit.ShowWebColors = false;
            // 
            // weightDesktopGridColumn
            // 
            this.weightDesktopGridColumn.Caption = "Weight";
            this.weightDesktopGridColumn.ColumnEdit = this.weightRepositoryItemComboBox;
            this.weightDesktopGridColumn.FieldName = "DesktopWeight";
            this.weightDesktopGridColumn.MinWidth = 60;
            this.weightDesktopGridColumn.Name = "weightDesktopGridColumn";
            this.weightDesktopGridColumn.Visible = true;
            this.weightDesktopGridColumn.Width = 60;
            // 
            // weightRepositoryItemComboBox
            // 
            this.weightRepositoryItemComboBox.AutoHeight = false;
            this.weightRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.weightRepositoryItemComboBox.Name = "weightRepositoryItemComboBox";
            this.weightRepositoryItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // backgroundDesktopColorGridColumn
            // 
            this.backgroundDesktopColorGridColumn.Caption = "Background color";
            this.backgroundDesktopColorGridColumn.ColumnEdit = this.colorRepositoryItemColorPickEdit;
            this.backgroundDesktopColorGridColumn.FieldName = "DesktopBackgroundColor";
            this.backgroundDesktopColorGridColumn.MinWidth = 90;
            this.backgroundDesktopColorGridColumn.Name = "backgroundDesktopColorGridColumn";
            this.backgroundDesktopColorGridColumn.Visible = true;
            this.backgroundDesktopColorGridColumn.Width = 90;
            // 
            // MobileGridBand
            // 
            this.MobileGridBand.AppearanceHeader.Options.UseTextOptions = true;
            this.MobileGridBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.MobileGridBand.Caption = "Mobile";
            this.MobileGridBand.Columns.Add(this.iconMobileGridColumn);
            this.MobileGridBand.Columns.Add(this.colorMobileGridColumn);
            this.MobileGridBand.Columns.Add(this.weightMobileGridColumn);
            this.MobileGridBand.Columns.Add(this.backgroundMobileGridColumn);
            this.MobileGridBand.Name = "MobileGridBand";
            this.MobileGridBand.VisibleIndex = 2;
            this.MobileGridBand.Width = 270;
            // 
            // iconMobileGridColumn
            // 
            this.iconMobileGridColumn.Caption = "Icon";
            this.iconMobileGridColumn.ColumnEdit = this.iconRepositoryItemPictureEdit;
            this.iconMobileGridColumn.FieldName = "MobileIconData";
            this.iconMobileGridColumn.MinWidth = 60;
            this.iconMobileGridColumn.Name = "iconMobileGridColumn";
            this.iconMobileGridColumn.Visible = true;
            this.iconMobileGridColumn.Width = 60;
            // 
            // colorMobileGridColumn
            // 
            this.colorMobileGridColumn.Caption = "Color";
            this.colorMobileGridColumn.ColumnEdit = this.colorRepositoryItemColorPickEdit;
            this.colorMobileGridColumn.FieldName = "MobileColor";
            this.colorMobileGridColumn.MinWidth = 60;
            this.colorMobileGridColumn.Name = "colorMobileGridColumn";
            this.colorMobileGridColumn.Visible = true;
            this.colorMobileGridColumn.Width = 60;
            // 
            // weightMobileGridColumn
            // 
            this.weightMobileGridColumn.Caption = "Weight";
            this.weightMobileGridColumn.ColumnEdit = this.weightRepositoryItemComboBox;
            this.weightMobileGridColumn.FieldName = "MobileWeight";
            this.weightMobileGridColumn.MinWidth = 60;
            this.weightMobileGridColumn.Name = "weightMobileGridColumn";
            this.weightMobileGridColumn.Visible = true;
            this.weightMobileGridColumn.Width = 60;
            // 
            // backgroundMobileGridColumn
            // 
            this.backgroundMobileGridColumn.Caption = "Background";
            this.backgroundMobileGridColumn.ColumnEdit = this.colorRepositoryItemColorPickEdit;
            this.backgroundMobileGridColumn.FieldName = "MobileBackgroundColor";
            this.backgroundMobileGridColumn.MinWidth = 90;
            this.backgroundMobileGridColumn.Name = "backgroundMobileGridColumn";
            this.backgroundMobileGridColumn.Visible = true;
            this.backgroundMobileGridColumn.Width = 90;
            // 
            // iconRepositoryItemImageEdit
            // 
            this.iconRepositoryItemImageEdit.AutoHeight = false;
            this.iconRepositoryItemImageEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.iconRepositoryItemImageEdit.Name = "iconRepositoryItemImageEdit";
            this.iconRepositoryItemImageEdit.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
            // 
            // DesktopAndMobileGameClientsTagsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = "DesktopAndMobileGameClientsTagsControl";
            this.Size = new System.Drawing.Size(310, 262);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tagRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconRepositoryItemPictureEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorRepositoryItemColorPickEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weightRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconRepositoryItemImageEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
