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

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view made of columns: rows by handle, cell values, selection, focus and the column layout,
    /// which it saves to and restores from a stream.</summary>
    public class ColumnView : BaseView
    {
        private int updateCount;
        private int focusedRowHandle = -1;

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
        public GridColumn FocusedColumn => Grid?.CurrentCell == null ? Columns.FirstOrDefault() : Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag as GridColumn;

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
    }
}
