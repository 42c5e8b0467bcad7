/*
 * A WinForms user control that lists tag appearance rows in a DevExpress grid, grouped by tag
 * type, with columns for tag, icon, tile color, font color and font weight. The constructor builds
 * the designer components, passes the grid, view and tag column to the base class, fills the
 * weight combo and wires editor events; InitializeComponent wires further view events. Styling,
 * display text and the editor used for each cell are decided cell by cell in view event handlers.
 * The tag editor's item list is rebuilt from the presenter whenever a tag cell opens for editing.
 */
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.View;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance.Tags
{
    // This Main UserControl that uses different UserControls and objects by a
    // Composition design pattern. In this design pattern each object can not
    // use the other objects but just by a Mediator object.
    // Because the complexity, it must be designed and developed together
    // (not per Sub-UserControl) so - each object is only a "Personality of
    // the Composition object (this class)" - doing its mission.
    // That... because all of them are depended on each other.
    // This object try to get close as possible to the MVP design pattern,
    // using the controls as "view" objects, DAL entities
    // (TagDataEntity, ColorDataEntity) as a "model" objects, but the
    // missing presenter objects are represented by the personalities inside
    // the current object (this class).
    // In order to: a) get a more simple & clear design, and b) do fewer adaption
    // to a new/different forms - the presenter that
    // belongs to the MVP design pattern is "spread" (integrated) inside
    // the personalities (that designed to be the composition's parts).
    internal class GameClientsTagsControl : GameClientsTagsControlTools
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private GridColumn colorGridColumn;
        private GridColumn weightGridColumn;
        private RepositoryItemColorPickEdit colorRepositoryItemColorPickEdit;
        private RepositoryItemComboBox tagRepositoryItemComboBox;
        private RepositoryItemComboBox weightRepositoryItemComboBox;
        private GridView gridView;
        private GridControl gridControl;
        private GridColumn tagGridColumn;
        private GridColumn typeGridColumn;
        private GridColumn iconGridColumn;
        private RepositoryItemPictureEdit iconRepositoryItemPictureEdit;
        private GridColumn tileColorGridColumn;

        public GameClientsTagsControl()
        {
            InitializeComponent();

            // The base class receives the grid, view and tag column here, so this must follow
            // InitializeComponent, which creates them.
            SetComponents(
                gridControl, gridView, tagGridColumn);

            // Replaces the Color.Black set in InitializeComponent, so it must run after that call.
            colorRepositoryItemColorPickEdit.AutomaticColor = Color.Empty;
            // Two choices: an empty-string key shown as NORMAL and BOLD_ID shown as BOLD. An empty
            // weight means regular text, the same rule used by gridView_RowCellStyle and
            // gridView_CustomColumnDisplayText.
            ComboHelper.AddComboDictionaryItems(new Dictionary<string, string> { { string.Empty, NORMAL }, { BOLD_ID, BOLD } }, weightRepositoryItemComboBox);

            SetImageDialogFilter(iconRepositoryItemPictureEdit);

            // Handlers are attached only after every editor is configured, so the setup above
            // raises none of them.
            SubscribeToEvents();
        }

        private void SubscribeToEvents()
        {
            weightRepositoryItemComboBox.DrawItem              += weightRepositoryItemComboBox_DrawItem;
            weightRepositoryItemComboBox   .CloseUp            += weightRepositoryItemComboBox_CloseUp;
            weightRepositoryItemComboBox   .Popup              += weightRepositoryItemComboBox_Popup;
            weightRepositoryItemComboBox   .CustomDisplayText  += weightRepositoryItemComboBox_CustomDisplayText;
            tagRepositoryItemComboBox      .EditValueChanged   += tagRepositoryItemComboBox_EditValueChanged;

            iconRepositoryItemPictureEdit  .DoubleClick        += iconRepositoryItem_DoubleClick;
            iconRepositoryItemPictureEdit  .KeyDown            += iconRepositoryItem_KeyDown;
            iconRepositoryItemPictureEdit  .EditValueChanging  += iconRepositoryItemImageEdit_EditValueChanging;

            colorRepositoryItemColorPickEdit.CustomDisplayText += repositoryItemColorPickEdit_CustomDisplayText;

            gridView                       .CellValueChanged   += gridView_CellValueChanged;
            gridView                       .RowCountChanged    += gridView_RowCountChanged;
            gridView                       .CalcRowHeight      += gridView_CalcRowHeight;
        }

        /// <summary>
        /// This method must be called (only) before the assignment of the control content.
        /// </summary>
        public void HideTypeColumn()
        {
            // The view is grouped by this column (GroupCount 1, sorted ascending), so setting
            // GroupIndex to -1 removes the grouping; hiding the column alone would keep rows
            // grouped by type.
            typeGridColumn.GroupIndex = -1;
            typeGridColumn.Visible = false;
        }

        public void HideIconColumn()
        {
            iconGridColumn.Visible = false;
        }

        public void HideTileColorColumn()
        {
            tileColorGridColumn.Visible = false;
        }

        public void HideColorColumn()
        {
            colorGridColumn.Visible = false;
        }

        public void HideWeightColumn()
        {
            weightGridColumn.Visible = false;
        }

        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Rows that are not TagAppearanceViewModel keep the view's default style.
            if (!(gridView.GetRow(e.RowHandle) is TagAppearanceViewModel tagAppearanceViewModel))
            {
                return;
            }

            // The weight cell is drawn in black; every other cell takes the row's chosen font
            // color.
            e.Appearance.ForeColor = (e.Column != weightGridColumn) ? tagAppearanceViewModel.Color : Color.Black;

            if (e.Column != colorGridColumn)
            {
                // Font style is left alone in the font color column. Other cells are bold for any
                // non-empty Weight (for example BOLD_ID) and regular for null or empty.
                e.Appearance.FontStyleDelta = string.IsNullOrEmpty(tagAppearanceViewModel.Weight) ? FontStyle.Regular : FontStyle.Bold;
            }
        }

        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Clicks outside data rows, such as on headers or group rows, show no menu.
            if (!e.HitInfo.InDataRow)
            {
                return;
            }

            PopupMenu popupMenu = menu.PopupMenu;
            // The cast assumes that every data row is an AppearanceViewModel.
            AppearanceViewModel viewModel = (AppearanceViewModel)gridView.GetRow(e.HitInfo.RowHandle);

            for (int iItemLinks = popupMenu.ItemLinks.Count, iItemLink = 0; iItemLink < iItemLinks; iItemLink++)
            {
                BarItemLink itemLink = popupMenu.ItemLinks[iItemLink];
                // An item with a null Tag is shown on every row. An item with a Tag is shown only
                // when that Tag equals the clicked row's Type.
                itemLink.Visible = itemLink.Item.Tag == null || itemLink.Item.Tag.Equals(viewModel.Type);
            }

            // e.Point is relative to the grid, so it is converted to screen coordinates for the
            // popup.
            popupMenu.ShowPopup(gridControl.PointToScreen(e.Point));
        }

        private void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column == iconGridColumn)
            {
                return; // no read only edit!
            }

            // Colors and weight therefore appear as plain text, produced by
            // gridView_CustomColumnDisplayText.
            e.RepositoryItem = new RepositoryItemTextEdit(); // to make it read only
        }

        private void gridView_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            // Both Color-typed columns, tile color and font color, share one color pick editor
            // while editing.
            if (e.Column.ColumnType == typeof(Color))
            {
                e.RepositoryItem = colorRepositoryItemColorPickEdit;
                return;
            }

            if (e.Column == weightGridColumn)
            {
                e.RepositoryItem = weightRepositoryItemComboBox;
                return;
            }

            // Other columns, such as the icon column, keep the editor assigned in the designer.
            if (e.Column != tagGridColumn)
            {
                return;
            }

            e.RepositoryItem = tagRepositoryItemComboBox;

            // The cast assumes rows being edited in the tag column are ColorAppearanceViewModel.
            ColorAppearanceViewModel viewModel = (ColorAppearanceViewModel)gridView.GetRow(e.RowHandle);
            TagType type = viewModel.Type;

            // The combo is shared by all rows, so its items are cleared and refilled for the row
            // being edited.
            tagRepositoryItemComboBox.Items.Clear();
            tagRepositoryItemComboBox.Items.AddRange(presenter.GetAvailableTags(viewModel));
            // Free typing is allowed only when Type equals default(TagType); otherwise the tag
            // must be picked from the list.
            tagRepositoryItemComboBox.TextEditStyle = (type == default(TagType)) ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor;
        }

        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.IsForGroupRow)
            {
                // Only the type column is grouped, so a group row's value is a TagType.
                TagType groupType = (TagType)e.Value;
                // If groupNames is null or has no entry for the type, the grid keeps its own group
                // text.
                if ((groupNames != null) && groupNames.ContainsKey(groupType))
                {
                    e.DisplayText = groupNames[groupType];
                }
            }
            else
            {
                if (e.Column.ColumnType == typeof(Color))
                {
                    Color color = (Color)e.Value;
                    // A color is shown as its HTML form, for example "#FF8000" for RGB(255, 128,
                    // 0).
                    e.DisplayText = ColorTranslator.ToHtml(color);
                }
                else if (e.Column == weightGridColumn)
                {
                    // Any non-empty string shows BOLD; null or empty shows NORMAL.
                    e.DisplayText = string.IsNullOrEmpty(e.Value as string) ? NORMAL : BOLD;
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl = new GridControl();
            gridView = new GridView();
            typeGridColumn = new GridColumn();
            tagGridColumn = new GridColumn();
            tagRepositoryItemComboBox = new RepositoryItemComboBox();
            iconGridColumn = new GridColumn();
            iconRepositoryItemPictureEdit = new RepositoryItemPictureEdit();
            tileColorGridColumn = new GridColumn();
            colorRepositoryItemColorPickEdit = new RepositoryItemColorPickEdit();
            colorGridColumn = new GridColumn();
            weightGridColumn = new GridColumn();
            weightRepositoryItemComboBox = new RepositoryItemComboBox();
            ((ISupportInitialize)(gridControl)).BeginInit();
            ((ISupportInitialize)(gridView)).BeginInit();
            ((ISupportInitialize)(tagRepositoryItemComboBox)).BeginInit();
            ((ISupportInitialize)(iconRepositoryItemPictureEdit)).BeginInit();
            ((ISupportInitialize)(colorRepositoryItemColorPickEdit)).BeginInit();
            ((ISupportInitialize)(weightRepositoryItemComboBox)).BeginInit();
            SuspendLayout();
            // 
            // gridControl
            // 
            gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl.Location = new System.Drawing.Point(0, 0);
            gridControl.MainView = gridView;
            gridControl.Name = "gridControl";
            gridControl.RepositoryItems.AddRange(new RepositoryItem[] { colorRepositoryItemColorPickEdit, weightRepositoryItemComboBox, tagRepositoryItemComboBox, iconRepositoryItemPictureEdit });
            gridControl.Size = new System.Drawing.Size(310, 262);
            gridControl.TabIndex = 0;
            gridControl.ViewCollection.AddRange(new BaseView[] { gridView });
            // 
            // gridView
            // 
            gridView.Appearance.FocusedCell.BackColor = Color.Silver;
            gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.BackColor = Color.FromArgb(235, 235, 235);
            gridView.Appearance.FocusedRow.ForeColor = Color.Black;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            gridView.Appearance.GroupRow.FontStyleDelta = FontStyle.Bold;
            gridView.Appearance.GroupRow.ForeColor = Color.Black;
            gridView.Appearance.GroupRow.Options.UseFont = true;
            gridView.Appearance.GroupRow.Options.UseForeColor = true;
            gridView.Appearance.SelectedRow.BackColor = Color.FromArgb(235, 235, 235);
            gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            gridView.Columns.AddRange(new GridColumn[] { typeGridColumn, tagGridColumn, iconGridColumn, tileColorGridColumn, colorGridColumn, weightGridColumn });
            gridView.GridControl = gridControl;
            gridView.GroupCount = 1;
            gridView.GroupFormat = "[#image]{1} {2}";
            gridView.Name = "gridView";
            gridView.OptionsBehavior.AutoExpandAllGroups = true;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowSort = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            gridView.OptionsSelection.MultiSelect = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            gridView.SortInfo.AddRange(new GridColumnSortInfo[] { new DevExpress.XtraGrid.Columns.GridColumnSortInfo(typeGridColumn, DevExpress.Data.ColumnSortOrder.Ascending) });
            gridView.RowCellStyle += gridView_RowCellStyle;
            gridView.CustomRowCellEdit += gridView_CustomRowCellEdit;
            gridView.CustomRowCellEditForEditing += gridView_CustomRowCellEditForEditing;
            gridView.PopupMenuShowing += gridView_PopupMenuShowing;
            gridView.CustomColumnDisplayText += gridView_CustomColumnDisplayText;
            // 
            // typeGridColumn
            // 
            typeGridColumn.Caption = "Type";
            typeGridColumn.FieldName = "Type";
            typeGridColumn.Name = "typeGridColumn";
            typeGridColumn.Visible = true;
            typeGridColumn.VisibleIndex = 0;
            typeGridColumn.Width = 62;
            // 
            // tagGridColumn
            // 
            tagGridColumn.Caption = "Tag";
            tagGridColumn.ColumnEdit = tagRepositoryItemComboBox;
            tagGridColumn.FieldName = "Tag";
            tagGridColumn.Name = "tagGridColumn";
            tagGridColumn.Visible = true;
            tagGridColumn.VisibleIndex = 0;
            tagGridColumn.Width = 62;
            // 
            // tagRepositoryItemComboBox
            // 
            tagRepositoryItemComboBox.AutoHeight = false;
            tagRepositoryItemComboBox.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            tagRepositoryItemComboBox.Name = "tagRepositoryItemComboBox";
            // 
            // iconGridColumn
            // 
            iconGridColumn.Caption = "Icon";
            iconGridColumn.ColumnEdit = iconRepositoryItemPictureEdit;
            iconGridColumn.FieldName = "IconData";
            iconGridColumn.ImageOptions.Alignment = StringAlignment.Far;
            iconGridColumn.ImageOptions.Image = Properties.Resources.info;
            iconGridColumn.Name = "iconGridColumn";
            iconGridColumn.ToolTip = "Load icon from disk (F2) or paste it from clipboard (Ctrl+V)";
            iconGridColumn.Visible = true;
            iconGridColumn.VisibleIndex = 1;
            iconGridColumn.Width = 62;
            // 
            // iconRepositoryItemPictureEdit
            // 
            iconRepositoryItemPictureEdit.Name = "iconRepositoryItemPictureEdit";
            iconRepositoryItemPictureEdit.NullText = " ";
            // 
            // tileColorGridColumn
            // 
            tileColorGridColumn.Caption = "Tile color";
            tileColorGridColumn.ColumnEdit = colorRepositoryItemColorPickEdit;
            tileColorGridColumn.FieldName = "TileColor";
            tileColorGridColumn.Name = "tileColorGridColumn";
            tileColorGridColumn.Visible = true;
            tileColorGridColumn.VisibleIndex = 2;
            tileColorGridColumn.Width = 62;
            // 
            // colorRepositoryItemColorPickEdit
            // 
            colorRepositoryItemColorPickEdit.AutoHeight = false;
            colorRepositoryItemColorPickEdit.AutomaticColor = Color.Black;
            colorRepositoryItemColorPickEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            colorRepositoryItemColorPickEdit.ColorAlignment = DevExpress.Utils.HorzAlignment.Default;
            colorRepositoryItemColorPickEdit.ColorDialogOptions.AllowTransparency = false;
            colorRepositoryItemColorPickEdit.ColorDialogOptions.ShowMakeWebSafeButton = false;
            colorRepositoryItemColorPickEdit.ColorDialogOptions.ShowTabs = ShowTabs.RGBModel;
            colorRepositoryItemColorPickEdit.Name = "colorRepositoryItemColorPickEdit";
            colorRepositoryItemColorPickEdit.ShowSystemColors = false;
            colorRepositoryItemColorPickEdit.ShowWebColors = false;
            // 
            // colorGridColumn
            // 
            colorGridColumn.Caption = "Font color";
            colorGridColumn.ColumnEdit = colorRepositoryItemColorPickEdit;
            colorGridColumn.FieldName = "Color";
            colorGridColumn.Name = "colorGridColumn";
            colorGridColumn.Visible = true;
            colorGridColumn.VisibleIndex = 3;
            colorGridColumn.Width = 62;
            // 
            // weightGridColumn
            // 
            weightGridColumn.Caption = "Font weight";
            weightGridColumn.ColumnEdit = weightRepositoryItemComboBox;
            weightGridColumn.FieldName = "Weight";
            weightGridColumn.Name = "weightGridColumn";
            weightGridColumn.Visible = true;
            weightGridColumn.VisibleIndex = 4;
            weightGridColumn.Width = 60;
            // 
            // weightRepositoryItemComboBox
            // 
            weightRepositoryItemComboBox.AutoHeight = false;
            weightRepositoryItemComboBox.Buttons.AddRange(new EditorButton[] { new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            weightRepositoryItemComboBox.Name = "weightRepositoryItemComboBox";
            weightRepositoryItemComboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
            // 
            // GameClientsTagsControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl);
            Name = "GameClientsTagsControl";
            Size = new System.Drawing.Size(310, 262);
            ((ISupportInitialize)(gridControl)).EndInit();
            ((ISupportInitialize)(gridView)).EndInit();
            ((ISupportInitialize)(tagRepositoryItemComboBox)).EndInit();
            ((ISupportInitialize)(iconRepositoryItemPictureEdit)).EndInit();
            ((ISupportInitialize)(colorRepositoryItemColorPickEdit)).EndInit();
            ((ISupportInitialize)(weightRepositoryItemComboBox)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
