/*
 * Binds a DevExpress grid and its toolbar items to a range presenter. The range column's text
 * editor routes parsing, formatting and validation through the presenter. After a committed cell
 * change, or a click on add, delete, split or merge, the presenter mutates the bound list. The
 * view then refreshes the data source and moves focus and selection to the affected row. Selection
 * changes recompute which buttons are enabled. The presenter's constructor calls SetPresenter, so
 * handlers reach the presenter only after that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor
{
    internal class RangeEditorView<T> : IRangeEditorView<T> where T : IRangeRow, new()
    {
        private readonly GridView gridView;
        private readonly GridControl gridControl;
        private readonly GridColumn rangeGridColumn;
        private readonly BarItem addButton;
        private readonly BarItem deleteButton;
        private readonly BarItem splitButton;
        private readonly BarItem mergeButton;
        private PopupMenu popupMenu;
        private RangeEditorPresenter<T> presenter;

        /// <summary>
        /// This constructor is for editors without add and delete. Those fields stay null, and the
        /// selection handler skips them.
        /// </summary>
        public RangeEditorView(GridView gridView, GridColumn rangeGridColumn, BarItem splitButton, BarItem mergeButton)
        {
            this.gridView = gridView;
            this.rangeGridColumn = rangeGridColumn;
            this.splitButton = splitButton;
            this.mergeButton = mergeButton;
            gridControl = gridView.GridControl;

            // Row handles are used as indexes into the presenter's list, which holds only while
            // grid order matches list order.
            gridView.OptionsCustomization.AllowSort = false;
            gridView.OptionsCustomization.AllowFilter = false;

            RepositoryItemTextEdit rangeTextEdit = new RepositoryItemTextEdit();
            rangeGridColumn.ColumnEdit = rangeTextEdit;
            rangeTextEdit.ParseEditValue += rangeRepositoryItemTextEdit_ParseEditValue;
            rangeTextEdit.FormatEditValue += rangeRepositoryItemTextEdit_FormatEditValue;

            gridView.ValidatingEditor += gridView_ValidatingEditor;
            gridView.CellValueChanged += gridView_CellValueChanged;
            gridView.SelectionChanged += gridView_SelectionChanged;
            splitButton.ItemClick += splitButton_Click;
            mergeButton.ItemClick += mergeButton_Click;
        }
        
        public RangeEditorView(GridView gridView, GridColumn rangeGridColumn, BarItem addButton, BarItem deleteButton, BarItem splitButton, BarItem mergeButton) 
            : this(gridView, rangeGridColumn, splitButton, mergeButton)
        {
            this.addButton = addButton;
            this.deleteButton = deleteButton;
            addButton.ItemClick += addButton_Click;
            deleteButton.ItemClick += deleteButton_Click;
        }

        public void SetPopupMenu(PopupMenu popupMenu)
        {
            this.popupMenu = popupMenu;
            gridView.PopupMenuShowing += gridView_PopupMenuShowing;
        }

        public void SetPresenter(RangeEditorPresenter<T> presenter)
        {
            this.presenter = presenter;
        }

        public void SetRows(ICollection<T> rows)
        {
            gridControl.DataSource = rows;
        }

        private void rangeRepositoryItemTextEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            // A null result leaves the event unhandled. The value reaches validation unconverted
            // and fails its Range check.
            object value = presenter.ParseRangeValue(e.Value);
            if (value == null)
                return;
            e.Value = value;
            e.Handled = true;
        }

        private void rangeRepositoryItemTextEdit_FormatEditValue(object sender, ConvertEditValueEventArgs e)
        {
            e.Value = presenter.FormatRangeValue(e.Value);
        }

        private void gridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            var focusedColumn = gridView.FocusedColumn;

            if (focusedColumn != rangeGridColumn)
                return;

            // Only the range column is checked, and the error text is whatever the presenter's
            // last validation stored.
            e.Valid = presenter.ValidateRangeValue(e.Value, gridView.FocusedRowHandle);
            e.ErrorText = presenter.RangeValueValidationError;
        }

        private void gridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            var column = e.Column;

            if (column != rangeGridColumn)
                return;

            presenter.RangeValueChanged(e.RowHandle);

            // The presenter may change rows other than the edited one, so the whole source is
            // refreshed.
            gridControl.RefreshDataSource();
        }

        private void gridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            var rows = gridView.GetSelectedRows();
            if (addButton != null)
            {
                addButton.Enabled = presenter.IsAddEnabled(rows);
            }

            if (deleteButton != null)
            {
                deleteButton.Enabled = presenter.IsDeleteEnabled(rows);
            }
            splitButton.Enabled = presenter.IsSplitEnabled(rows);
            mergeButton.Enabled = presenter.IsMergeEnabled(rows);
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // The new row goes after the highest selected row; focus then moves to it, and its
            // editor opens for immediate input.
            int rowHandle = gridView.GetSelectedRows().Max();
            presenter.AddRow(rowHandle);
            gridControl.RefreshDataSource();
            gridView.FocusedRowHandle = rowHandle + 1;
            gridView.FocusedColumn = rangeGridColumn;
            gridView.BeginSelection();
            gridView.ClearSelection();
            gridView.SelectRow(gridView.FocusedRowHandle);
            gridView.EndSelection();
            gridView.ShowEditor();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            ICollection<int> rows = gridView.GetSelectedRows();
            gridView.BeginSelection();
            // The grid removes the selected rows from the bound list first, and Delete then
            // re-chains the rows that remain.
            gridView.DeleteSelectedRows();
            presenter.Delete();
            gridControl.RefreshDataSource();
            // For a contiguous selection, this lands on the row that moved into the first deleted
            // slot: selecting {2, 3} gives 3 + 1 − 2 = 2.
            gridView.FocusedRowHandle = rows.Max() + 1 - rows.Count;
            gridView.SelectRow(gridView.FocusedRowHandle);
            gridView.EndSelection();
        }

        private void splitButton_Click(object sender, EventArgs e)
        {
            int rowHandle = gridView.GetSelectedRows().First();
            // Split inserts the second part at rowHandle + 1, which then gets focus and an open
            // editor.
            presenter.Split(rowHandle);
            gridControl.RefreshDataSource();
            gridView.FocusedRowHandle = rowHandle + 1;
            gridView.FocusedColumn = rangeGridColumn;
            gridView.BeginSelection();
            gridView.ClearSelection();
            gridView.SelectRow(gridView.FocusedRowHandle);
            gridView.EndSelection();
            gridView.ShowEditor();
        }

        private void mergeButton_Click(object sender, EventArgs e)
        {
            var rows = gridView.GetSelectedRows();
            gridView.BeginSelection();
            // Merge keeps the lowest selected row. Focus goes to the first handle of the selection
            // captured before the merge.
            presenter.Merge(rows);
            gridControl.RefreshDataSource();
            gridView.FocusedRowHandle = rows.First();
            gridView.ClearSelection();
            gridView.SelectRow(gridView.FocusedRowHandle);
            gridView.EndSelection();
        }

        private void gridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // e.Point is in grid coordinates, so it is converted to screen coordinates for the
            // popup.
            popupMenu.ShowPopup(gridControl.PointToScreen(e.Point));
        }
    }
}
