// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.VGridControl (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>A grid turned on its side: each row is a field, each column a record of <see cref="DataSource"/>.
    /// Bound rows read and write the record's property; unbound rows go through <see cref="CustomUnboundData"/>.</summary>
    public class VGridControl : DataGridView, ISupportInitialize
    {
        private object dataSource;
        private int recordWidth = 100;
        private bool showing;

        public VGridControl()
        {
            Rows = new VGridRows(this);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            ColumnHeadersVisible = false;
            RowHeadersWidth = 100;
        }

        public new VGridRows Rows { get; }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        /// <summary>
        /// Appearance settings are only held in this stub and nothing here draws with them, unlike
        /// DevExpress, which paints the categories, focused and read-only cells and disabled rows
        /// from them.
        /// </summary>
        public VGridAppearanceCollection Appearance { get; } = new VGridAppearanceCollection();

        /// <summary>
        /// The resize options are stored but not applied here, so the user can resize as the
        /// DataGridView defaults allow, whereas DevExpress uses them to allow or block resizing of
        /// headers and values.
        /// </summary>
        public VGridOptionsBehavior OptionsBehavior { get; } = new VGridOptionsBehavior();

        /// <summary>
        /// The border style is only stored in this stub and never changes how the grid is drawn,
        /// unlike DevExpress, where it sets the control's border.
        /// </summary>
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public event CustomDataEventHandler CustomUnboundData;

        public event CustomRecordDisplayTextEventHandler CustomColumnDisplayText;

        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                ShowRecords();
            }
        }

        private IList Records => dataSource as IList ?? (dataSource as IEnumerable)?.Cast<object>().ToList() ?? (IList)new object[0];

        public int RecordCount => Records.Count;

        public int RecordWidth
        {
            get { return recordWidth; }
            set
            {
                recordWidth = value;
                foreach (DataGridViewColumn column in Columns) column.Width = Math.Max(value, 2);
            }
        }

        public int RowHeaderWidth
        {
            get { return RowHeadersWidth; }
            set { RowHeadersWidth = value; }
        }

        /// <summary>The value of a row's cell in a record: the bound property, or the unbound data handler's value.</summary>
        public object GetCellValue(BaseRow row, int recordIndex)
        {
            var records = Records;
            if (recordIndex < 0 || recordIndex >= records.Count) return null;
            if (row.Properties.UnboundType != UnboundColumnType.Bound || string.IsNullOrEmpty(row.Properties.FieldName))
            {
                var e = new CustomDataEventArgs(row, recordIndex, null, true);
                CustomUnboundData?.Invoke(this, e);
                return e.Value;
            }
            var record = records[recordIndex];
            return record?.GetType().GetProperty(row.Properties.FieldName)?.GetValue(record);
        }

        /// <summary>Writes a cell's value into the record (or hands it to the unbound data handler).</summary>
        public void SetCellValue(BaseRow row, int recordIndex, object value)
        {
            var records = Records;
            if (recordIndex < 0 || recordIndex >= records.Count) return;
            if (row.Properties.UnboundType != UnboundColumnType.Bound || string.IsNullOrEmpty(row.Properties.FieldName))
                CustomUnboundData?.Invoke(this, new CustomDataEventArgs(row, recordIndex, value, false));
            else
                records[recordIndex]?.GetType().GetProperty(row.Properties.FieldName)?.SetValue(records[recordIndex], value);
        }

        private string GetDisplayText(BaseRow row, int recordIndex, object value)
        {
            var text = row.Properties.RowEdit != null ? row.Properties.RowEdit.GetDisplayText(value)
                : row.Properties.Format.FormatType != DevExpress.Utils.FormatType.None && value is IFormattable formattable
                    ? formattable.ToString(row.Properties.Format.FormatString, row.Properties.Format.Format)
                    : Convert.ToString(value);
            var e = new CustomRecordDisplayTextEventArgs(row, recordIndex, value, text);
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        /// <summary>Shows a column per record and a row per visible grid row.</summary>
        internal void ShowRecords()
        {
            showing = true;
            try
            {
                base.Rows.Clear();
                Columns.Clear();
                var records = Records;
                for (var i = 0; i < records.Count; i++) Columns.Add(new DataGridViewTextBoxColumn { Width = Math.Max(recordWidth, 2) });
                if (Columns.Count == 0) return;
                foreach (var row in Rows.Where(r => r.Visible))
                {
                    var index = base.Rows.Add();
                    var viewRow = base.Rows[index];
                    viewRow.Tag = row;
                    viewRow.HeaderCell.Value = row.Properties.Caption;
                    viewRow.ReadOnly = row.Properties.ReadOnly || !row.Enabled || row is CategoryRow;
                    for (var i = 0; i < records.Count; i++)
                        viewRow.Cells[i].Value = row is CategoryRow ? null : GetDisplayText(row, i, GetCellValue(row, i));
                }
            }
            finally
            {
                showing = false;
            }
        }

        /// <summary>An edited cell's text goes through the row editor's parsing into the record.</summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (showing || e.RowIndex < 0 || e.ColumnIndex < 0 || !(base.Rows[e.RowIndex].Tag is BaseRow row)) return;
            var parse = new DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs(base.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            row.Properties.RowEdit?.RaiseParseEditValue(this, parse);
            SetCellValue(row, e.ColumnIndex, parse.Value);
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so each row added during setup rebuilds
        /// the whole grid at once; DevExpress holds back updates between the two calls.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>The index of the record of the current cell.</summary>
        public int FocusedRecord
        {
            get { return CurrentCell?.ColumnIndex ?? (RecordCount > 0 ? 0 : -1); }
            set
            {
                if (value < 0 || value >= Columns.Count || base.Rows.Count == 0) return;
                CurrentCell = this[value, CurrentCell?.RowIndex ?? 0];
            }
        }

        /// <summary>The data object of a record.</summary>
        public object GetRecordObject(int recordIndex)
        {
            var records = Records;
            return recordIndex >= 0 && recordIndex < records.Count ? records[recordIndex] : null;
        }
    }
}
