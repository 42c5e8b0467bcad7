/*
 * Shows an ordered list of rate sets in a DevExpress grid, with a toolbar for insert, delete, move
 * up and move down. Toolbar clicks and grid focus changes are passed to the presenter given
 * through SetPresenter. The handlers use that presenter without a null check, so it has to be set
 * before the user can interact. The presenter drives the view back through the IToolBarGrid and
 * IMoveToolBarGrid members: it binds the rows, reads selection and focus, and enables or disables
 * buttons. The level column edits a list of level IDs through a checked combo box whose items come
 * from AddLevels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.ToolBarGrid;
using Com.Torsatra.ServiceManager.Utils;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates.RatesSets
{
    internal class CPExchangeRatesSetsControl : XtraUserControl, IMoveToolBarGrid, IToolBarGrid
    {
        private CPExchangeRatesSetsPresenter presenter;
        private System.ComponentModel.IContainer components;
        private BarManager barManager;
        private Bar bar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem insertBarButtonItem;
        private BarButtonItem removeBarButtonItem;
        private BarButtonItem moveUpBarButtonItem;
        private BarButtonItem moveDownBarButtonItem;
        private ImageCollection imageCollection;
        private GridControl compPointsExchangeRatesSetGridControl;
        private GridView compPointsExchangeRatesSetGridView;
        private GridColumn priorityGridColumn;
        private GridColumn levelsColumn;
        private RepositoryItemCheckedComboBoxEdit levelRepositoryItemCheckedComboBoxEdit;
        /// <summary>
        /// Shown in the level cell both when the list is empty and when it holds every known level,
        /// so the two states read the same.
        /// </summary>
        private string ALL_TEXT = "All levels";

        public CPExchangeRatesSetsControl()
        {
            InitializeComponent();
            DevExpressControlHelper.IncludeBarManager(this);
            // The nameof values bind the columns to Order and LevelIds, so renaming those
            // properties carries through here.
            priorityGridColumn.FieldName = nameof(CPExchangeRatesSetRow.Order);
            levelsColumn.FieldName = nameof(CPExchangeRatesSetRow.LevelIds);
        }

        public void SetPresenter(CPExchangeRatesSetsPresenter presenter)
        {
            this.presenter = presenter;
        }

        /// <summary>
        /// After the presenter adds a row, focus moves to the level column and its editor opens
        /// with the popup shown, so levels can be picked at once.
        /// </summary>
        private void insertBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            presenter.InsertRow();
            compPointsExchangeRatesSetGridView.FocusedColumn = levelsColumn;
            compPointsExchangeRatesSetGridView.ShowEditor();
            ((CheckedComboBoxEdit)compPointsExchangeRatesSetGridView.ActiveEditor).ShowPopup();
        }

        private void removeBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            presenter.RemoveRows();
        }

        private void moveUpBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            presenter.MoveUp();
        }

        private void moveDownBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            presenter.MoveDown();
        }

        /// <summary>
        /// Grays the level text of rows the presenter reports as not enabled, while Color.Empty
        /// keeps the default colour. Negative handles are not data rows and are skipped.
        /// </summary>
        private void compPointsExchangeRatesSetGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            int rowHandle = e.RowHandle;
            if (e.Column == levelsColumn && rowHandle >= 0)
            {
                CPExchangeRatesSetRow row = GetRow(rowHandle);
                if (row == null)
                {
                    return;
                }
                e.Appearance.ForeColor = presenter.RatesSetEnabled(row) ? System.Drawing.Color.Empty : System.Drawing.Color.Gray;
            }
        }

        /// <summary>
        /// Negative handles mean no data row is focused, so the presenter is only told about real
        /// rows.
        /// </summary>
        private void compPointsExchangeRatesSetGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle < 0)
            {
                return;
            }
            presenter.FocusRow();
        }

        /// <summary>
        /// The level editor opens only when IsOnlyOneRateSetWithAllLevels returns true for the
        /// focused row; otherwise e.Cancel blocks it. The priority column is already read-only and
        /// is not checked here.
        /// </summary>
        private void compPointsExchangeRatesSetGridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int rowHandle = compPointsExchangeRatesSetGridView.FocusedRowHandle;
            if (compPointsExchangeRatesSetGridView.FocusedColumn == levelsColumn && rowHandle >= 0)
            {
                CPExchangeRatesSetRow row = GetRow(rowHandle);
                if (row == null)
                {
                    return;
                }
                e.Cancel = !presenter.IsOnlyOneRateSetWithAllLevels(row);
            }
        }

        public void RefreshData()
        {
            compPointsExchangeRatesSetGridControl.RefreshDataSource();
        }

        /// <summary>
        /// Goes through the presenter, so row lookup follows whatever the presenter maps handles
        /// to.
        /// </summary>
        private CPExchangeRatesSetRow GetRow(int rowHandle)
        {
            return presenter.GetRow(rowHandle);
        }

        /// <summary>
        /// Each pair becomes an item with the ID as its value and the name as its description.
        /// Items are appended, so a second call adds the entries again.
        /// </summary>
        public void AddLevels(IReadOnlyDictionary<BLBaseGUID, string> levels)
        {
            CheckedListBoxItem[] checkedListBoxItems = levels.Select(pair => new CheckedListBoxItem(pair.Key, pair.Value)).ToArray();
            levelRepositoryItemCheckedComboBoxEdit.Items.AddRange(checkedListBoxItems);
        }

        /// <summary>
        /// SynchronizeEditValueWithCheckedItems is off, so the edit value is built here as a
        /// List&lt;BLBaseGUID&gt; of the checked IDs in item order. If nothing is checked, the list
        /// is empty.
        /// </summary>
        private void levelRepositoryItemCheckedComboBoxEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            IEnumerable<CheckedListBoxItem> checkedItems = levelRepositoryItemCheckedComboBoxEdit.Items.Where(item => item.CheckState == CheckState.Checked);
            e.Value = checkedItems.Select(item => item.Value).Cast<BLBaseGUID>().ToList();
        }

        /// <summary>
        /// Reverse of CloseUp: the cell's ID collection sets each item's check state, and IDs with
        /// no matching item are ignored. Example: items A, B, C with value {B} leaves only B
        /// checked.
        /// </summary>
        private void levelRepositoryItemCheckedComboBoxEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            var editValue = (ICollection<BLBaseGUID>)e.Value;
            foreach (CheckedListBoxItem levelItem in levelRepositoryItemCheckedComboBoxEdit.Items)
            {
                var id = (BLBaseGUID)levelItem.Value;
                levelItem.CheckState = editValue.Contains(id) ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        /// <summary>
        /// A value that CollectionUtils.IsEmpty treats as empty shows ALL_TEXT. Items A, B, C with
        /// value {A, B, C} also show ALL_TEXT, because the counts match and every item ID is in the
        /// value. Value {A, C} shows their descriptions comma-joined.
        /// </summary>
        private void levelRepositoryItemCheckedComboBoxEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            ICollection<BLBaseGUID> values = (ICollection<BLBaseGUID>)e.Value;
            if (CollectionUtils.IsEmpty(values))
            {
                e.DisplayText = ALL_TEXT;
                return;
            }
            CheckedListBoxItemCollection levelItems = levelRepositoryItemCheckedComboBoxEdit.Items;
            if (levelItems.Count == values.Count && levelItems.Select(item => item.Value).Cast<BLBaseGUID>().ToList().All(values.Contains))
            {
                e.DisplayText = ALL_TEXT;
                return;
            }

            var checkedItems = levelItems.Where(item => values.Contains(item.Value)).Select(item => item.Description).ToList();
            e.DisplayText = StringUtils.GetCommaSeparatedString(checkedItems);
        }

        /// <summary>
        /// Buttons are hidden and ShowDropDown is Never, so only F2 and the insert handler open the
        /// list. Setting Handled keeps the key from going further.
        /// </summary>
        private void levelRepositoryItemCheckedComboBoxEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                ((CheckedComboBoxEdit)sender).ShowPopup();
                e.Handled = true;
            }
        }

        /// <summary>
        /// The presenter enables or disables the toolbar buttons through these explicit interface
        /// members.
        /// </summary>
        void IToolBarGrid.EnableRemoveRows(bool enable)
        {
            removeBarButtonItem.Enabled = enable;
        }

        void IMoveToolBarGrid.SetMoveDownEnabled(bool enabled)
        {
            moveDownBarButtonItem.Enabled = enabled;
        }

        void IMoveToolBarGrid.SetMoveUpEnabled(bool enabled)
        {
            moveUpBarButtonItem.Enabled = enabled;
        }

        /// <summary>
        /// Replaces the data source with the presenter's row collection and refreshes the grid so
        /// the new rows are drawn.
        /// </summary>
        void IToolBarGrid.AddRows(object rows)
        {
            compPointsExchangeRatesSetGridControl.DataSource = rows;
            compPointsExchangeRatesSetGridControl.RefreshDataSource();
        }

        object IToolBarGrid.GetRow(int rowHandle)
        {
            return compPointsExchangeRatesSetGridView.GetRow(rowHandle);
        }

        int[] IToolBarGrid.GetSelectedRows()
        {
            return compPointsExchangeRatesSetGridView.GetSelectedRows();
        }

        int IToolBarGrid.FocusedRowHandle
        {
            get
            {
                return compPointsExchangeRatesSetGridView.FocusedRowHandle;
            }
            // Moving focus here can raise FocusedRowChanged, which calls presenter.FocusRow again
            // for non-negative handles.
            set
            {
                compPointsExchangeRatesSetGridView.FocusedRowHandle = value;
            }
        }

        int IToolBarGrid.RowCount
        {
            get
            {
                return compPointsExchangeRatesSetGridView.RowCount;
            }
        }

        void IToolBarGrid.SelectRows(int startRowHandle, int endRowHandle)
        {
            compPointsExchangeRatesSetGridView.SelectRows(startRowHandle, endRowHandle);
        }

        void IToolBarGrid.ClearSelection()
        {
            compPointsExchangeRatesSetGridView.ClearSelection();
        }

        /// <summary>
        /// The components container was passed to barManager and imageCollection when they were
        /// created, so disposing it disposes them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each button's Id and ImageIndex match the four images inserted at positions 0 to 3. All
        /// grid and editor event handlers are wired in this method.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuperToolTip insertSuperToolTip = new SuperToolTip();
            ToolTipItem insertToolTipItem = new ToolTipItem();
            SuperToolTip removeSuperToolTip = new SuperToolTip();
            ToolTipItem removeToolTipItem = new ToolTipItem();
            SuperToolTip moveUpSuperToolTip = new SuperToolTip();
            ToolTipItem moveUpToolTipItem = new ToolTipItem();
            SuperToolTip moveDownSuperToolTip = new SuperToolTip();
            ToolTipItem moveDownToolTipItem = new ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPExchangeRatesSetsControl));
            barManager = new BarManager(components);
            bar = new Bar();
            insertBarButtonItem = new BarButtonItem();
            removeBarButtonItem = new BarButtonItem();
            moveUpBarButtonItem = new BarButtonItem();
            moveDownBarButtonItem = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            imageCollection = new ImageCollection(components);
            compPointsExchangeRatesSetGridControl = new GridControl();
            compPointsExchangeRatesSetGridView = new GridView();
            priorityGridColumn = new GridColumn();
            levelsColumn = new GridColumn();
            levelRepositoryItemCheckedComboBoxEdit = new RepositoryItemCheckedComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)barManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)imageCollection).BeginInit();
            ((System.ComponentModel.ISupportInitialize)compPointsExchangeRatesSetGridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)compPointsExchangeRatesSetGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)levelRepositoryItemCheckedComboBoxEdit).BeginInit();
            SuspendLayout();
            // 
            // barManager
            // 
            barManager.Bars.AddRange(new Bar[] { bar });
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Images = imageCollection;
            barManager.Items.AddRange(new BarItem[] { insertBarButtonItem, removeBarButtonItem, moveUpBarButtonItem, moveDownBarButtonItem });
            barManager.MaxItemId = 4;
            // 
            // bar
            // 
            bar.BarName = "Tools";
            bar.DockCol = 0;
            bar.DockRow = 0;
            bar.DockStyle = BarDockStyle.Top;
            bar.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(insertBarButtonItem),
                new LinkPersistInfo(removeBarButtonItem),
                new LinkPersistInfo(moveUpBarButtonItem, true),
                new LinkPersistInfo(moveDownBarButtonItem)
            });
            bar.OptionsBar.AllowQuickCustomization = false;
            bar.OptionsBar.DisableClose = true;
            bar.OptionsBar.DisableCustomization = true;
            bar.OptionsBar.DrawDragBorder = false;
            bar.OptionsBar.UseWholeRow = true;
            bar.Text = "Tools";
            // 
            // insertBarButtonItem
            // 
            insertBarButtonItem.Caption = "Insert";
            insertBarButtonItem.Id = 0;
            insertBarButtonItem.ImageIndex = 0;
            insertBarButtonItem.Name = "insertBarButtonItem";
            insertToolTipItem.Text = "Add rates set for specific levels";
            insertSuperToolTip.Items.Add(insertToolTipItem);
            insertBarButtonItem.SuperTip = insertSuperToolTip;
            insertBarButtonItem.ItemClick += insertBarButtonItem_ItemClick;
            // 
            // removeBarButtonItem
            // 
            removeBarButtonItem.Caption = "Delete";
            removeBarButtonItem.Id = 1;
            removeBarButtonItem.ImageIndex = 1;
            removeBarButtonItem.Name = "removeBarButtonItem";
            removeToolTipItem.Text = "Delete selected rates set";
            removeSuperToolTip.Items.Add(removeToolTipItem);
            removeBarButtonItem.SuperTip = removeSuperToolTip;
            removeBarButtonItem.ItemClick += removeBarButtonItem_ItemClick;
            // 
            // moveUpBarButtonItem
            // 
            moveUpBarButtonItem.Caption = "Move Up";
            moveUpBarButtonItem.Id = 2;
            moveUpBarButtonItem.ImageIndex = 2;
            moveUpBarButtonItem.Name = "moveUpBarButtonItem";
            moveUpToolTipItem.Text = "Move selected rates set up";
            moveUpSuperToolTip.Items.Add(moveUpToolTipItem);
            moveUpBarButtonItem.SuperTip = moveUpSuperToolTip;
            moveUpBarButtonItem.ItemClick += moveUpBarButtonItem_ItemClick;
            // 
            // moveDownBarButtonItem
            // 
            moveDownBarButtonItem.Caption = "Move Down";
            moveDownBarButtonItem.Id = 3;
            moveDownBarButtonItem.ImageIndex = 3;
            moveDownBarButtonItem.Name = "moveDownBarButtonItem";
            moveDownToolTipItem.Text = "Move selected rates set down";
            moveDownSuperToolTip.Items.Add(moveDownToolTipItem);
            moveDownBarButtonItem.SuperTip = moveDownSuperToolTip;
            moveDownBarButtonItem.ItemClick += moveDownBarButtonItem_ItemClick;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Size = new System.Drawing.Size(248, 31);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 372);
            barDockControlBottom.Size = new System.Drawing.Size(248, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 31);
            barDockControlLeft.Size = new System.Drawing.Size(0, 341);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(248, 31);
            barDockControlRight.Size = new System.Drawing.Size(0, 341);
            // 
            // imageCollection
            // 
            imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject("imageCollection.ImageStream");
            imageCollection.InsertImage(Resources.table_row_insert, "insert_row", typeof(Resources), 0);
            imageCollection.Images.SetKeyName(0, "insert_row");
            imageCollection.InsertImage(Resources.table_row_delete, "delete_row", typeof(Resources), 1);
            imageCollection.Images.SetKeyName(1, "delete_row");
            imageCollection.InsertImage(Resources.move_up, "move_up", typeof(Resources), 2);
            imageCollection.Images.SetKeyName(2, "move_up");
            imageCollection.InsertImage(Resources.move_down, "move_down", typeof(Resources), 3);
            imageCollection.Images.SetKeyName(3, "move_down");
            // 
            // compPointsExchangeRatesSetGridControl
            // 
            compPointsExchangeRatesSetGridControl.Dock = DockStyle.Fill;
            compPointsExchangeRatesSetGridControl.Location = new System.Drawing.Point(0, 31);
            compPointsExchangeRatesSetGridControl.MainView = compPointsExchangeRatesSetGridView;
            compPointsExchangeRatesSetGridControl.Name = "compPointsExchangeRatesSetGridControl";
            compPointsExchangeRatesSetGridControl.RepositoryItems.AddRange(new RepositoryItem[] { levelRepositoryItemCheckedComboBoxEdit });
            compPointsExchangeRatesSetGridControl.Size = new System.Drawing.Size(248, 341);
            compPointsExchangeRatesSetGridControl.TabIndex = 7;
            compPointsExchangeRatesSetGridControl.ViewCollection.AddRange(new BaseView[] { compPointsExchangeRatesSetGridView });
            // 
            // compPointsExchangeRatesSetGridView
            // 
            compPointsExchangeRatesSetGridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(214, 220, 227);
            compPointsExchangeRatesSetGridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            compPointsExchangeRatesSetGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            compPointsExchangeRatesSetGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            compPointsExchangeRatesSetGridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(214, 220, 227);
            compPointsExchangeRatesSetGridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            compPointsExchangeRatesSetGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            compPointsExchangeRatesSetGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            compPointsExchangeRatesSetGridView.Columns.AddRange(new GridColumn[] { priorityGridColumn, levelsColumn });
            compPointsExchangeRatesSetGridView.GridControl = compPointsExchangeRatesSetGridControl;
            compPointsExchangeRatesSetGridView.GroupFormat = "";
            compPointsExchangeRatesSetGridView.Name = "compPointsExchangeRatesSetGridView";
            compPointsExchangeRatesSetGridView.OptionsMenu.EnableFooterMenu = false;
            compPointsExchangeRatesSetGridView.OptionsMenu.EnableGroupPanelMenu = false;
            compPointsExchangeRatesSetGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            compPointsExchangeRatesSetGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            compPointsExchangeRatesSetGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            compPointsExchangeRatesSetGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            compPointsExchangeRatesSetGridView.OptionsView.ShowDetailButtons = false;
            compPointsExchangeRatesSetGridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            compPointsExchangeRatesSetGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            compPointsExchangeRatesSetGridView.OptionsView.ShowGroupPanel = false;
            compPointsExchangeRatesSetGridView.OptionsView.ShowIndicator = false;
            compPointsExchangeRatesSetGridView.RowCellStyle += compPointsExchangeRatesSetGridView_RowCellStyle;
            compPointsExchangeRatesSetGridView.ShowingEditor += compPointsExchangeRatesSetGridView_ShowingEditor;
            compPointsExchangeRatesSetGridView.FocusedRowChanged += compPointsExchangeRatesSetGridView_FocusedRowChanged;
            // 
            // priorityGridColumn
            // 
            priorityGridColumn.Caption = "Priority";
            priorityGridColumn.Name = "priorityGridColumn";
            priorityGridColumn.OptionsColumn.AllowEdit = false;
            priorityGridColumn.OptionsColumn.ReadOnly = true;
            priorityGridColumn.Visible = true;
            priorityGridColumn.VisibleIndex = 0;
            // 
            // levelsColumn
            // 
            levelsColumn.Caption = "Level";
            levelsColumn.ColumnEdit = levelRepositoryItemCheckedComboBoxEdit;
            levelsColumn.Name = "levelsColumn";
            levelsColumn.Visible = true;
            levelsColumn.VisibleIndex = 1;
            levelsColumn.Width = 203;
            // 
            // levelRepositoryItemCheckedComboBoxEdit
            // 
            levelRepositoryItemCheckedComboBoxEdit.AutoHeight = false;
            levelRepositoryItemCheckedComboBoxEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            levelRepositoryItemCheckedComboBoxEdit.Name = "levelRepositoryItemCheckedComboBoxEdit";
            levelRepositoryItemCheckedComboBoxEdit.PopupSizeable = false;
            levelRepositoryItemCheckedComboBoxEdit.ShowButtons = false;
            levelRepositoryItemCheckedComboBoxEdit.ShowDropDown = ShowDropDown.Never;
            levelRepositoryItemCheckedComboBoxEdit.ShowPopupCloseButton = false;
            levelRepositoryItemCheckedComboBoxEdit.SynchronizeEditValueWithCheckedItems = false;
            levelRepositoryItemCheckedComboBoxEdit.CloseUp += levelRepositoryItemCheckedComboBoxEdit_CloseUp;
            levelRepositoryItemCheckedComboBoxEdit.ParseEditValue += levelRepositoryItemCheckedComboBoxEdit_ParseEditValue;
            levelRepositoryItemCheckedComboBoxEdit.CustomDisplayText += levelRepositoryItemCheckedComboBoxEdit_CustomDisplayText;
            levelRepositoryItemCheckedComboBoxEdit.KeyDown += levelRepositoryItemCheckedComboBoxEdit_KeyDown;
            // 
            // CPExchangeRatesSetsControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(compPointsExchangeRatesSetGridControl);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "CPExchangeRatesSetsControl";
            Size = new System.Drawing.Size(248, 372);
            ((System.ComponentModel.ISupportInitialize)barManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)imageCollection).EndInit();
            ((System.ComponentModel.ISupportInitialize)compPointsExchangeRatesSetGridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)compPointsExchangeRatesSetGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)levelRepositoryItemCheckedComboBoxEdit).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
