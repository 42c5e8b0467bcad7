/*
 * Hosts an editable grid of range rows, each holding a list of prizes, plus a toolbar and a
 * context menu. The grid shows a range column and an unbound prize column. A presenter parses,
 * validates and formats the range values, turns the prize lists into text, and opens the add, edit
 * and view dialogs. A single BonusSettingsControl, placed inside a popup, is reloaded for
 * whichever row is being edited; on every bonus change it is saved back, the grid is refreshed,
 * and OnBonusSettingsChanged is raised with presenter.HasPrizes(). SetPresenter must be called
 * before any grid or toolbar event fires, because every handler dereferences the presenter.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates
{
    internal class PrizeForRangeControl : BaseInvokeControl, IPrizeForRangeView
    {
        /// <summary>
        /// One editor instance shared by all rows; presenter.LoadBonusSettings is called before
        /// each use, so it only ever reflects the row most recently loaded.
        /// </summary>
        private readonly BonusSettingsControl bonusSettingsControl;
        /// <summary>
        /// Null until SetPresenter is called; the event handlers do not check for null.
        /// </summary>
        private PrizeForRangePresenter presenter;

        public PrizeForRangeControl()
        {
            InitializeComponent();

            // The settings control becomes the content of the popup editor used for rows with more
            // than one prize.
            bonusSettingsControl = new BonusSettingsControl();
            bonusSettingsControl.Dock = DockStyle.Fill;
            bonusSettingsControl.SetAddButtonText("Add prize");

            PopupContainerControl popupControl = new PopupContainerControl();
            popupControl.Controls.Add(bonusSettingsControl);
            prizesRepositoryItemPopupContainerEdit.PopupControl = popupControl;

            // Both start disabled and are enabled only by gridView_SelectionChanged once at least
            // one row is selected.
            deleteRowsBarButtonItem.Enabled = false;
            addPrizeBarButtonItem.Enabled = false;

            barManager.AllowCustomization = false;
            barManager.AllowQuickCustomization = false;

            gridControl.ToolTipController = toolTipController;
            toolTipController.AllowHtmlText = true;
        }

        /// <summary>
        /// Receives presenter.HasPrizes() after each bonus change and each change in row count.
        /// </summary>
        public Action<bool> OnBonusSettingsChanged { get; set; }

        /// <summary>
        /// Read-only state is stored as the enabled state of the top dock control, so disabling the
        /// toolbar itself is what marks the view read-only.
        /// </summary>
        private bool IsReadOnly
        {
            get { return !barDockControlTop.Enabled; }
            set { barDockControlTop.Enabled = !value; }
        }

        #region IPrizeForRangeView members

        public void SetRangeCaption(string caption)
        {
            rangeGridColumn.Caption = caption;
            rangeGridColumn.Image = Resources.info;
            rangeGridColumn.ImageAlignment = StringAlignment.Far;
            // The tooltip shows as an info icon on the far side of the column header.
            rangeGridColumn.ToolTip = "To cover all " + caption + " use 'null' or '0' as TO value for the last range, e.g. '0-', '1-0'";
        }

        public void SetPresenter(PrizeForRangePresenter presenter)
        {
            this.presenter = presenter;
        }

        public void SetRecords(IEnumerable records)
        {
            // Marshalled through Invoke so the presenter can call it from a non-UI thread;
            // BestFitColumns then resizes the columns to the new data.
            Invoke((MethodInvoker)(() =>
            {
                gridControl.DataSource = records;
                gridView.BestFitColumns(true);
                gridView.Focus();
            }));
        }

        public void SetBonusSettingBean(BonusSettingsBean bean)
        {
            Invoke((MethodInvoker)(() =>
            {
                bonusSettingsControl.Init(bean);
            }));
        }

        /// <summary>
        /// Applies a newly added setting to the rest of the selection: the loop starts at index 1
        /// and skips the first selected row, which is the row addPrizeBarButtonItem_ItemClick
        /// loaded into the settings control. While the multi-prize popup is open nothing happens
        /// here, because its Closed handler calls BonusSettingChanged when it closes.
        /// </summary>
        public void BonusSettingAdded(BLBaseBonusSetting bonusSetting)
        {
            PopupContainerEdit popupContainerEdit = gridView.ActiveEditor as PopupContainerEdit;
            if (popupContainerEdit != null && popupContainerEdit.IsPopupOpen)
            {
                return;
            }

            var selectedRows = ((GridView) gridView).GetSelectedRows();
            for (int i = 1; i < selectedRows.Length; i++)
            {
                ((PrizeForRangeRecord) gridView.GetRow(selectedRows[i])).AddPrize(bonusSetting);
            }

            BonusSettingChanged();
        }

        /// <summary>
        /// Skipped while the popup is open for the same reason; the popup's Closed handler does the
        /// refresh instead.
        /// </summary>
        public void BonusSettingEdited()
        {
            PopupContainerEdit popupContainerEdit = gridView.ActiveEditor as PopupContainerEdit;
            if (popupContainerEdit != null && popupContainerEdit.IsPopupOpen)
            {
                return;
            }

            BonusSettingChanged();
        }

        public void SetReadOnly()
        {
            // Disabling the toolbar also stops gridView_PopupMenuShowing from showing the context
            // menu, and makes the hyperlink click view prizes instead of editing them.
            IsReadOnly = true;

            rangeGridColumn.OptionsColumn.AllowEdit = false;
        }

        /// <summary>
        /// The order matters. Save writes the editor's state back first, CloseEditor ends the
        /// active cell edit, and RefreshDataSource then makes gridView_CustomUnboundColumnData
        /// rebuild the prize text from the updated lists.
        /// </summary>
        private void BonusSettingChanged()
        {
            bonusSettingsControl.Save();
            gridView.CloseEditor();

            gridControl.RefreshDataSource();
            
            OnBonusSettingsChanged?.Invoke(presenter.HasPrizes());
        }
        #endregion IPrizeForRangeView members

        #region UI events

        #region ToolBar stuff

        private void insertRowBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // lastIndex is the row just below the lowest selected row. For example, with rows 2
            // and 4 selected, lastIndex is 5. If RowCount is 5 the row is appended; if it is 8 a
            // row is inserted at 5. With no selection in a non-empty grid, lastIndex is 0, the
            // else branch is taken and nothing happens.
            int lastIndex = gridView.SelectedRowsCount > 0 ? gridView.GetSelectedRows().Max() + 1 : 0;

            if (gridView.RowCount == 0 || gridView.RowCount == lastIndex)
            {
                presenter.AddRow();
            }
            else
            {
                if (gridView.SelectedRowsCount > 0)
                {
                    presenter.InsertRow(lastIndex);                
                }
                else
                {
                    return;
                }
            }

            // After the insert, the new row is selected and focused, and its range cell opens for
            // typing.
            gridControl.RefreshDataSource();
            gridView.ClearSelection();
            gridView.SelectRow(lastIndex);
            gridView.FocusedRowHandle = lastIndex;
            gridView.FocusedColumn = rangeGridColumn;
            gridView.ShowEditor();
        }

        private void deleteRowsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView.SelectedRowsCount == 0)
            {
                return;
            }

            // Rows are removed through the grid first, and the presenter is told afterwards.
            gridView.DeleteSelectedRows();

            presenter.OnRowsDeleted();
        }

        private void addPrizeBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView.SelectedRowsCount == 0)
            {
                return;
            }

            // Only the first selected row is loaded into the settings control; BonusSettingAdded
            // then spreads the result to the other selected rows.
            presenter.LoadBonusSettings(gridView.GetSelectedRows().First());
            presenter.AddBonus(this);
        }
        #endregion ToolBar stuff

        #region Grid stuff

        /// <summary>
        /// Shows the "Add prize" placeholder only in the focused row's empty prize cell, so
        /// unfocused empty rows stay blank.
        /// </summary>
        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            int rowHandle = gridView.GetRowHandle(e.ListSourceRowIndex);
            if (e.Column == prizeGridColumn && string.IsNullOrEmpty(e.DisplayText) && gridView.FocusedRowHandle == rowHandle)
            {
                e.DisplayText = "Add prize";
            }
        }

        /// <summary>
        /// Only edits to the range column go to the presenter; prize changes go through
        /// BonusSettingChanged instead.
        /// </summary>
        private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Column != rangeGridColumn)
            {
                return;
            }

            presenter.RangeValueChanged(e.RowHandle);

            gridControl.RefreshDataSource();
        }

        private void gridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var isRowSelected = gridView.SelectedRowsCount > 0;

            deleteRowsBarButtonItem.Enabled = isRowSelected;
            addPrizeBarButtonItem.Enabled = isRowSelected;
        }

        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (IsReadOnly)
            {
                return;
            }

            popupMenu.ShowPopup(gridControl.PointToScreen(e.Point));
        }

        private void gridView_RowCountChanged(object sender, EventArgs e)
        {
            OnBonusSettingsChanged?.Invoke(presenter.HasPrizes());
        }

        /// <summary>
        /// Picks the prize cell's editor for each row. Rows with more than one prize get the popup
        /// holding the settings control. Rows with zero or one prize get the hyperlink, whose click
        /// adds a prize or opens the single one.
        /// </summary>
        private void gridView_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column != prizeGridColumn)
            {
                return;
            }

            var row = (PrizeForRangeRecord) ((GridView)sender).GetRow(e.RowHandle);
            
            if (row.Prizes.Count > 1)
            {
                e.RepositoryItem = prizesRepositoryItemPopupContainerEdit;
                return;
            }

            e.RepositoryItem = prizesRepositoryItemHyperLinkEdit;
        }

        private void gridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            // Validation uses the focused row handle together with the presenter's range rules,
            // and the presenter's error text is shown when the value fails.
            e.Valid = presenter.ValidateRangeValue(e.Value, gridView.FocusedRowHandle);
            e.ErrorText = presenter.RangeValueValidationError;
        }
        #endregion Grid stuff

        #region Range field events

        /// <summary>
        /// When the presenter returns null, Handled stays false and the editor falls back to its
        /// default parsing of the typed text.
        /// </summary>
        private void placesRepositoryItemTextEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            var val = presenter.ParseRangeValue(e.Value);
            if (val == null)
            {
                return;
            }
            e.Value = val;
            e.Handled = true;
        }

        private void placesRepositoryItemTextEdit_FormatEditValue(object sender, ConvertEditValueEventArgs e)
        {
            e.Value = presenter.FormatRangeValue(e.Value);
        }
        #endregion Range field events

        #region Prizes field events

        private void prizesRepositoryItemHyperLinkEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (string.IsNullOrEmpty(e.DisplayText))
            {
                e.DisplayText = "Add prize";
            }
        }

        /// <summary>
        /// Loads the focused row into the settings control first. A row with prizes is then viewed
        /// or edited depending on IsReadOnly, and an empty row starts an add.
        /// </summary>
        private void prizesRepositoryItemHyperLinkEdit_Click(object sender, EventArgs e)
        {
            presenter.LoadBonusSettings(gridView.FocusedRowHandle);

            var record = (PrizeForRangeRecord) gridView.GetFocusedRow();
            if (record.Prizes.Count > 0)
            {
                if (IsReadOnly)
                {
                    presenter.ViewBonus(gridView.FocusedRowHandle, this);
                }
                else
                {                    
                    presenter.EditBonus(gridView.FocusedRowHandle, this);
                }
            }
            else
            {
                presenter.AddBonus(this);
            }
        }

        #region Prizes editor popup control container events

        /// <summary>
        /// Loads the focused row just before the popup appears, so the shared settings control
        /// shows that row's prizes.
        /// </summary>
        private void prizesRepositoryItemPopupContainerEdit_BeforePopup(object sender, EventArgs e)
        {
            presenter.LoadBonusSettings(gridView.FocusedRowHandle);            
        }

        private void prizesRepositoryItemPopupContainerEdit_Closed(object sender, ClosedEventArgs e)
        {
            BonusSettingChanged();
        }
        #endregion Prizes editor popup control container events

        #region Prizes display text

        /// <summary>
        /// The prize column is unbound and read-only here: its value is computed from the record's
        /// Prizes on each request, and writes (IsSetData) are ignored.
        /// </summary>
        private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column != prizeGridColumn || e.IsSetData)
            {
                return;
            }

            PrizeForRangeRecord rankingRecord = (PrizeForRangeRecord) e.Row;
            e.Value = presenter.BonusToString(rankingRecord.Prizes);
        }

        /// <summary>
        /// Gives prize cells a tooltip with the full prize text; the constructor enabled HTML text
        /// on this controller.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl != gridControl)
            {
                return;
            }

            GridHitInfo info = gridView.CalcHitInfo(e.ControlMousePosition);
            if (!info.InRowCell || info.Column != prizeGridColumn)
            {
                return;
            }

            PrizeForRangeRecord rankingRecord = (PrizeForRangeRecord)gridView.GetRow(info.RowHandle);
            e.Info = new ToolTipControlInfo(info.Column, presenter.BonusToString(rankingRecord.Prizes));
        }

        #endregion Prizes display text

        #endregion Prizes field events

        #endregion UI events

        #region Designer component
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn rangeGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn prizeGridColumn;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar toolBar;
        private DevExpress.XtraBars.BarButtonItem insertRowBarButtonItem;
        private DevExpress.XtraBars.BarButtonItem deleteRowsBarButtonItem;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem addPrizeBarButtonItem;
        private DevExpress.XtraBars.BarEditItem barEditItem1;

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
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rangeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.placesRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.prizeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.prizesRepositoryItemHypertextLabel = new DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.insertRowBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.deleteRowsBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.addPrizeBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.prizesRepositoryItemPopupContainerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.prizesRepositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placesRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prizesRepositoryItemHypertextLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prizesRepositoryItemPopupContainerEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prizesRepositoryItemHyperLinkEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.Location = new System.Drawing.Point(3, 32);
            this.gridControl.MainView = this.gridView;
            this.gridControl.MenuManager = this.barManager;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.placesRepositoryItemTextEdit,
            this.prizesRepositoryItemPopupContainerEdit,
            this.prizesRepositoryItemHyperLinkEdit,
            this.prizesRepositoryItemHypertextLabel});
            this.gridControl.Size = new System.Drawing.Size(276, 287);
            this.gridControl.TabIndex = 6;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.rangeGridColumn,
            this.prizeGridColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.gridView.OptionsMenu.EnableColumnMenu = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.RowAutoHeight = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView_CustomRowCellEditForEditing);
            this.gridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView_PopupMenuShowing);
            this.gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView_SelectionChanged);
            this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            this.gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridView_CustomUnboundColumnData);
            this.gridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView_CustomColumnDisplayText);
            this.gridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridView_ValidatingEditor);
            this.gridView.RowCountChanged += new System.EventHandler(this.gridView_RowCountChanged);
            // 
            // rangeGridColumn
            // 
            this.rangeGridColumn.Caption = "Range";
            this.rangeGridColumn.ColumnEdit = this.placesRepositoryItemTextEdit;
            this.rangeGridColumn.FieldName = "Range";
            this.rangeGridColumn.Name = "rangeGridColumn";
            this.rangeGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.rangeGridColumn.OptionsFilter.AllowFilter = false;
            this.rangeGridColumn.Visible = true;
            this.rangeGridColumn.VisibleIndex = 0;
            // 
            // placesRepositoryItemTextEdit
            // 
            this.placesRepositoryItemTextEdit.AutoHeight = false;
            this.placesRepositoryItemTextEdit.Name = "placesRepositoryItemTextEdit";
            this.placesRepositoryItemTextEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.placesRepositoryItemTextEdit_ParseEditValue);
            this.placesRepositoryItemTextEdit.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.placesRepositoryItemTextEdit_FormatEditValue);
            // 
            // prizeGridColumn
            // 
            this.prizeGridColumn.AppearanceCell.Options.UseTextOptions = true;
            this.prizeGridColumn.Caption = "Prize";
            this.prizeGridColumn.ColumnEdit = this.prizesRepositoryItemHypertextLabel;
            this.prizeGridColumn.FieldName = "Prize";
            this.prizeGridColumn.Name = "prizeGridColumn";
            this.prizeGridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.prizeGridColumn.OptionsFilter.AllowFilter = false;
            this.prizeGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.prizeGridColumn.Visible = true;
            this.prizeGridColumn.VisibleIndex = 1;
            // 
            // prizesRepositoryItemHypertextLabel
            // 
            this.prizesRepositoryItemHypertextLabel.Name = "prizesRepositoryItemHypertextLabel";
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.insertRowBarButtonItem,
            this.deleteRowsBarButtonItem,
            this.addPrizeBarButtonItem,
            this.barEditItem1});
            this.barManager.MaxItemId = 4;
            // 
            // toolBar
            // 
            this.toolBar.BarName = "Tools";
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.insertRowBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteRowsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.addPrizeBarButtonItem, true)});
            this.toolBar.OptionsBar.DrawBorder = false;
            this.toolBar.Text = "Tools";
            // 
            // insertRowBarButtonItem
            // 
            this.insertRowBarButtonItem.Caption = "Insert row below";
            this.insertRowBarButtonItem.Id = 0;
            this.insertRowBarButtonItem.ImageOptions.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.table_row_insert;
            this.insertRowBarButtonItem.Name = "insertRowBarButtonItem";
            this.insertRowBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.insertRowBarButtonItem_ItemClick);
            // 
            // deleteRowsBarButtonItem
            // 
            this.deleteRowsBarButtonItem.Caption = "Delete selected rows";
            this.deleteRowsBarButtonItem.Id = 1;
            this.deleteRowsBarButtonItem.ImageOptions.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.table_row_delete;
            this.deleteRowsBarButtonItem.Name = "deleteRowsBarButtonItem";
            this.deleteRowsBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.deleteRowsBarButtonItem_ItemClick);
            // 
            // addPrizeBarButtonItem
            // 
            this.addPrizeBarButtonItem.Caption = "Add prize";
            this.addPrizeBarButtonItem.Id = 2;
            this.addPrizeBarButtonItem.ImageOptions.Image = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.promo_bonus_add;
            this.addPrizeBarButtonItem.Name = "addPrizeBarButtonItem";
            this.addPrizeBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.addPrizeBarButtonItem_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(282, 24);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 322);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(282, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 298);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(282, 24);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 298);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = null;
            this.barEditItem1.Id = 3;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // prizesRepositoryItemPopupContainerEdit
            // 
            this.prizesRepositoryItemPopupContainerEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.prizesRepositoryItemPopupContainerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.prizesRepositoryItemPopupContainerEdit.CloseOnLostFocus = false;
            this.prizesRepositoryItemPopupContainerEdit.CloseOnOuterMouseClick = false;
            this.prizesRepositoryItemPopupContainerEdit.Name = "prizesRepositoryItemPopupContainerEdit";
            this.prizesRepositoryItemPopupContainerEdit.ShowPopupCloseButton = false;
            this.prizesRepositoryItemPopupContainerEdit.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.prizesRepositoryItemPopupContainerEdit_Closed);
            this.prizesRepositoryItemPopupContainerEdit.BeforePopup += new System.EventHandler(this.prizesRepositoryItemPopupContainerEdit_BeforePopup);
            // 
            // prizesRepositoryItemHyperLinkEdit
            // 
            this.prizesRepositoryItemHyperLinkEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this.prizesRepositoryItemHyperLinkEdit.AutoHeight = false;
            this.prizesRepositoryItemHyperLinkEdit.Name = "prizesRepositoryItemHyperLinkEdit";
            this.prizesRepositoryItemHyperLinkEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.prizesRepositoryItemHyperLinkEdit_CustomDisplayText);
            this.prizesRepositoryItemHyperLinkEdit.Click += new System.EventHandler(this.prizesRepositoryItemHyperLinkEdit_Click);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.insertRowBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteRowsBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.addPrizeBarButtonItem, true)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // PrizeForRangeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "PrizeForRangeControl";
            this.Size = new System.Drawing.Size(282, 322);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placesRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prizesRepositoryItemHypertextLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prizesRepositoryItemPopupContainerEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prizesRepositoryItemHyperLinkEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit placesRepositoryItemTextEdit;
        /// <summary>
        /// Its PopupControl is set in the constructor to the container that holds
        /// bonusSettingsControl. It cannot be closed by focus loss, by an outer click or by a close
        /// button.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit prizesRepositoryItemPopupContainerEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit prizesRepositoryItemHyperLinkEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemHypertextLabel prizesRepositoryItemHypertextLabel;
        private DevExpress.Utils.ToolTipController toolTipController;
    }
    #endregion
}
