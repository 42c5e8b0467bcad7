// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.ColumnView (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.FilterEditor;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view made of columns: rows by handle, cell values, selection, focus and the column layout,
    /// which it saves to and restores from a stream.</summary>
    public class ColumnView : BaseView
    {
        private int updateCount;
        private int focusedRowHandle = GridControl.InvalidRowHandle;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }

        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();

        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();

        internal bool IsUpdating => updateCount > 0;

    /// <summary>The kind of column this view holds.</summary>
    protected internal virtual GridColumn CreateColumn()
    {
        return new GridColumn();
    }

        public event CellValueChangedEventHandler CellValueChanging;

        public event FilterControlEventHandler FilterEditorCreated;

        public event CustomColumnSortEventHandler CustomColumnSort;

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        internal void RaiseCellValueChanging(CellValueChangedEventArgs e) => CellValueChanging?.Invoke(this, e);

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) GridControl?.ShowColumns();
        }

        private DataGridView Grid => GridControl;

        public int RowCount => Grid?.Rows.Count ?? 0;

        public int DataRowCount => RowCount;

        public int FocusedRowHandle
        {
            get { return Grid?.CurrentCell?.RowIndex ?? focusedRowHandle; }
            set
            {
                focusedRowHandle = value;
                if (Grid == null || value < 0 || value >= Grid.Rows.Count || Grid.Columns.Count == 0) return;
                var column = Grid.CurrentCell?.ColumnIndex ?? Grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index;
                Grid.CurrentCell = Grid[column, value];
            }
        }

        /// <summary>The column of the current cell.</summary>
        public GridColumn FocusedColumn
        {
            get { return Grid?.CurrentCell == null ? Columns.FirstOrDefault() : Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag as GridColumn; }
            set
            {
                var column = Grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == value);
                if (column == null || !IsDataRow(FocusedRowHandle)) return;
                Grid.CurrentCell = Grid[column.Index, FocusedRowHandle];
            }
        }

        internal void OnFocusedRowChanged(int rowHandle)
        {
            var previous = focusedRowHandle;
            focusedRowHandle = rowHandle;
            if (previous != rowHandle) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, rowHandle));
        }

        public int[] GetSelectedRows()
        {
            if (Grid == null) return new int[0];
            return Grid.SelectedRows.Cast<DataGridViewRow>().Select(row => row.Index).OrderBy(index => index).ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            if (Grid != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count) Grid.Rows[rowHandle].Selected = true;
        }

        public void ClearSelection()
        {
            Grid?.ClearSelection();
        }

        public object GetRow(int rowHandle)
        {
            if (Grid == null || rowHandle < 0 || rowHandle >= Grid.Rows.Count) return null;
            return Grid.Rows[rowHandle].DataBoundItem;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return (GetRow(rowHandle) as DataRowView)?.Row;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            if (row is DataRowView view) return view.Row.Table.Columns.Contains(fieldName) ? view.Row[fieldName] : null;
            return row?.GetType().GetProperty(fieldName)?.GetValue(row);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return GetRowCellValue(rowHandle, column.FieldName);
        }

        /// <summary>Copies the selected rows' visible cells as tab-separated lines.</summary>
        public void CopyToClipboard()
        {
            var columns = Columns.Where(c => c.Visible).ToList();
            var text = new StringBuilder();
            foreach (var rowHandle in GetSelectedRows())
                text.AppendLine(string.Join("\t", columns.Select(c => Convert.ToString(GetRowCellValue(rowHandle, c)))));
            if (text.Length > 0) Clipboard.SetText(text.ToString());
        }

        /// <summary>Writes each column's field, visibility, place, width and sorting.</summary>
        public void SaveLayoutToStream(Stream stream, OptionsLayoutGrid options)
        {
            // The options argument is ignored in this stub, which always writes the same seven
            // column properties as plain XML; in DevExpress, OptionsLayoutGrid decides which parts
            // of the layout are stored.
            var layout = Columns.Select(c => new ColumnLayout
            {
                FieldName = c.FieldName, Visible = c.Visible, VisibleIndex = c.VisibleIndex, Width = c.Width,
                SortOrder = c.SortOrder, SortIndex = c.SortIndex, GroupIndex = c.GroupIndex
            }).ToArray();
            new XmlSerializer(typeof(ColumnLayout[])).Serialize(stream, layout);
        }

        /// <summary>Reads a layout written by <see cref="SaveLayoutToStream"/> into the columns of the same fields.</summary>
        public void RestoreLayoutFromStream(Stream stream, OptionsLayoutGrid options)
        {
            // The options argument is ignored here as well, and a column is matched only by its
            // field name; in DevExpress, OptionsLayoutGrid decides which parts of the saved layout
            // are restored.
            var layout = (ColumnLayout[])new XmlSerializer(typeof(ColumnLayout[])).Deserialize(stream);
            BeginUpdate();
            try
            {
                foreach (var item in layout)
                {
                    var column = Columns[item.FieldName];
                    if (column == null) continue;
                    column.Visible = item.Visible;
                    column.VisibleIndex = item.VisibleIndex;
                    column.Width = item.Width;
                    column.SortOrder = item.SortOrder;
                    column.SortIndex = item.SortIndex;
                    column.GroupIndex = item.GroupIndex;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>One column's saved layout.</summary>
        public class ColumnLayout
        {
            public string FieldName { get; set; }

            public bool Visible { get; set; }

            public int VisibleIndex { get; set; }

            public int Width { get; set; }

            public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }

            public int SortIndex { get; set; }

            public int GroupIndex { get; set; }
        }

        public event CellValueChangedEventHandler CellValueChanged;

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;

        public event RowAllowEventHandler BeforeLeaveRow;

        public event InvalidRowExceptionEventHandler InvalidRowException;

        public event DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler InvalidValueException;

        public event ValidateRowEventHandler ValidateRow;

        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;

        public event System.ComponentModel.CancelEventHandler ShowingEditor;

        public event EventHandler RowCountChanged;

        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();

        public OptionsLayoutGrid OptionsLayout { get; } = new OptionsLayoutGrid();

        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public object DataSource => GridControl?.DataSource;

        /// <summary>The number of selected rows.</summary>
        public int SelectedRowsCount => GetSelectedRows().Length;

        /// <summary>The editor of the cell being edited, when it is a DevExpress editor.</summary>
        public DevExpress.XtraEditors.BaseEdit ActiveEditor => GridControl?.EditingControl as DevExpress.XtraEditors.BaseEdit;

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public object GetFocusedValue()
        {
            var column = FocusedColumn;
            return column == null ? null : GetRowCellValue(FocusedRowHandle, column);
        }

        public int GetFocusedDataSourceRowIndex()
        {
            return GetDataSourceRowIndex(FocusedRowHandle);
        }

        /// <summary>Rows keep their data source order, so a row handle is the list index.</summary>
        public int GetDataSourceRowIndex(int rowHandle)
        {
            // In this stub a row handle is always the data source index, because rows are never
            // reordered. In DevExpress, sorting, grouping or filtering makes them differ, so code
            // written against this stub can mix the two up without any visible effect.
            return rowHandle;
        }

        public int GetRowHandle(int listSourceRowIndex)
        {
            // Returns its argument unchanged in this stub. In DevExpress, the handle found for a
            // list index changes once the view is sorted or filtered.
            return listSourceRowIndex;
        }

        public int GetVisibleRowHandle(int rowVisibleIndex)
        {
            return rowVisibleIndex < RowCount ? rowVisibleIndex : GridControl.InvalidRowHandle;
        }

        /// <summary>The handle of the row holding <paramref name="row"/>, or the invalid handle.</summary>
        public int FindRow(object row)
        {
            for (var i = 0; i < RowCount; i++)
                if (Equals(GetRow(i), row)) return i;
            return GridControl.InvalidRowHandle;
        }

        public bool IsDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < RowCount;
        }

        public bool IsGroupRow(int rowHandle)
        {
            return rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle;
        }

        public bool IsLastRow => FocusedRowHandle == RowCount - 1;

        public bool IsRowSelected(int rowHandle)
        {
            return Grid != null && IsDataRow(rowHandle) && Grid.Rows[rowHandle].Selected;
        }

        /// <summary>Writes a cell's value into the row object (a data row or a property) and raises <see cref="CellValueChanged"/>.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null) return;
            if (row is DataRowView view) view.Row[column.FieldName] = value ?? DBNull.Value;
            else row.GetType().GetProperty(column.FieldName)?.SetValue(row, value);
            RefreshRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        public void RefreshRow(int rowHandle)
        {
            if (Grid != null && IsDataRow(rowHandle)) Grid.InvalidateRow(rowHandle);
        }

        public void RefreshData()
        {
            GridControl?.RefreshDataSource();
            RowCountChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Removes a row from an editable list source.</summary>
        public void DeleteRow(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row is DataRowView view) view.Delete();
            else if (DataSource is System.Collections.IList list && row != null && !list.IsReadOnly) list.Remove(row);
            else return;
            RefreshData();
        }

        public void DeleteSelectedRows()
        {
            foreach (var row in GetSelectedRows().Select(GetRow).ToList())
            {
                if (row is DataRowView view) view.Delete();
                else if (DataSource is System.Collections.IList list && row != null && !list.IsReadOnly) list.Remove(row);
            }
            RefreshData();
        }

        private int selectionLock;

        public void BeginSelection()
        {
            selectionLock++;
        }

        public void EndSelection()
        {
            if (selectionLock > 0 && --selectionLock == 0) RaiseSelectionChanged(DevExpress.Data.CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
        }

        public void SelectAll()
        {
            Grid?.SelectAll();
            RaiseSelectionChanged(DevExpress.Data.CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
        }

        public void SelectRows(int startRowHandle, int endRowHandle)
        {
            for (var i = Math.Min(startRowHandle, endRowHandle); i <= Math.Max(startRowHandle, endRowHandle); i++) SelectRow(i);
            RaiseSelectionChanged(DevExpress.Data.CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
        }

        internal void RaiseSelectionChanged(DevExpress.Data.CollectionChangeAction action, int rowHandle)
        {
            if (selectionLock == 0) SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs(action, rowHandle));
        }

        /// <summary>Starts editing the focused cell unless a <see cref="ShowingEditor"/> handler cancels.</summary>
        public void ShowEditor()
        {
            var e = new System.ComponentModel.CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            if (!e.Cancel) Grid?.BeginEdit(true);
        }

        public void HideEditor()
        {
            Grid?.CancelEdit();
            Grid?.EndEdit();
        }

        /// <summary>Ends editing, keeping the value, after a <see cref="ValidatingEditor"/> check.</summary>
        public void CloseEditor()
        {
            if (Grid == null || !Grid.IsCurrentCellInEditMode) return;
            var e = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(Grid.CurrentCell.EditedFormattedValue);
            ValidatingEditor?.Invoke(this, e);
            if (!e.Valid)
            {
                var error = new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs(e.ErrorText, e.Value);
                InvalidValueException?.Invoke(this, error);
                return;
            }
            Grid.EndEdit();
            var column = FocusedColumn;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(FocusedRowHandle, column, column == null ? null : GetRowCellValue(FocusedRowHandle, column)));
        }

        /// <summary>Closes the editor and checks the focused row through <see cref="ValidateRow"/>.</summary>
        public bool UpdateCurrentRow()
        {
            CloseEditor();
            var e = new ValidateRowEventArgs(FocusedRowHandle, GetFocusedRow());
            ValidateRow?.Invoke(this, e);
            if (!e.Valid)
            {
                InvalidRowException?.Invoke(this, new InvalidRowExceptionEventArgs(e.ErrorText, e.Row));
                return false;
            }
            return true;
        }

        /// <summary>Asks <see cref="BeforeLeaveRow"/> whether the focused row may be left.</summary>
        public bool CanLeaveFocusedRow()
        {
            var e = new RowAllowEventArgs(FocusedRowHandle, true);
            BeforeLeaveRow?.Invoke(this, e);
            return e.Allow;
        }

        /// <summary>The text a cell shows, after <see cref="CustomColumnDisplayText"/>.</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            var value = GetRowCellValue(rowHandle, column);
            var e = new CustomColumnDisplayTextEventArgs(column, value, column.RealColumnEdit.GetDisplayText(value), GetDataSourceRowIndex(rowHandle));
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        /// <summary>The value of an unbound column's cell, from <see cref="CustomUnboundColumnData"/>.</summary>
        internal object GetUnboundValue(int rowHandle, GridColumn column)
        {
            var e = new CustomColumnDataEventArgs(column, GetDataSourceRowIndex(rowHandle), GetRow(rowHandle), null, true);
            CustomUnboundColumnData?.Invoke(this, e);
            return e.Value;
        }

        private readonly Dictionary<GridColumn, string> columnErrors = new Dictionary<GridColumn, string>();

        /// <summary>Marks (or, with an empty text, clears) an error on a column of the focused row.</summary>
        public void SetColumnError(GridColumn column, string errorText)
        {
            if (string.IsNullOrEmpty(errorText)) columnErrors.Remove(column);
            else columnErrors[column] = errorText;
            var index = Grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column)?.Index;
            if (index.HasValue && IsDataRow(FocusedRowHandle)) Grid[index.Value, FocusedRowHandle].ErrorText = errorText ?? string.Empty;
        }

        public void ClearColumnErrors()
        {
            foreach (var column in columnErrors.Keys.ToList()) SetColumnError(column, null);
        }

        public bool HasColumnErrors => columnErrors.Count > 0;

        public string GetColumnError(GridColumn column)
        {
            return columnErrors.TryGetValue(column, out var error) ? error : string.Empty;
        }

        public void Focus()
        {
            Grid?.Focus();
        }

        internal void RaiseRowCountChanged() => RowCountChanged?.Invoke(this, EventArgs.Empty);
    }
}
