// Stand-in for the DevExpress type DevExpress.Spreadsheet.Worksheet (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Spreadsheet
{
    /// <summary>A sheet of cells holding values; ranges made on it carry formatting.</summary>
    public class Worksheet : IRangeProvider
    {
        internal const int MaxRow = 1048575;
        internal const int MaxColumn = 16383;

        private readonly Dictionary<(int Row, int Column), object> values = new Dictionary<(int, int), object>();
        private readonly List<CellRange> ranges = new List<CellRange>();

        public Worksheet(string name)
        {
            Name = name;
            Cells = new CellCollection(this);
            Columns = new ColumnCollection(this);
            Rows = new RowCollection(this);
        }

        public string Name { get; }

        public CellCollection Cells { get; }

        public ColumnCollection Columns { get; }

        public RowCollection Rows { get; }

        public AutoFilter AutoFilter { get; } = new AutoFilter();

        public IRangeProvider Range => this;

        CellRange IRangeProvider.FromLTRB(int leftColumnIndex, int topRowIndex, int rightColumnIndex, int bottomRowIndex)
        {
            return GetRange(topRowIndex, leftColumnIndex, bottomRowIndex, rightColumnIndex);
        }

        internal bool AutoFitColumns { get; set; }

        internal IEnumerable<(int Row, int Column)> UsedCells => values.Keys;

        /// <summary>The smallest range holding every value.</summary>
        public CellRange GetPrintableRange()
        {
            if (values.Count == 0) return GetRange(0, 0, 0, 0);
            return GetRange(0, 0, values.Keys.Max(k => k.Row), values.Keys.Max(k => k.Column));
        }

        internal Cell GetCell(int row, int column)
        {
            var cell = new Cell(this, row, column);
            ranges.Add(cell);
            return cell;
        }

        internal CellRange GetRange(int top, int left, int bottom, int right)
        {
            var range = new CellRange(this, top, left, bottom, right);
            ranges.Add(range);
            return range;
        }

        internal void SetCellValue(int row, int column, object value)
        {
            values[(row, column)] = value;
        }

        internal object GetCellValue(int row, int column)
        {
            return values.TryGetValue((row, column), out var value) ? value : null;
        }

        /// <summary>The formatting of a cell: that of the last range made over it that sets it.</summary>
        internal (bool Bold, bool Wrap, string NumberFormat) GetCellFormat(int row, int column)
        {
            bool bold = false, wrap = false;
            string format = null;
            foreach (var range in ranges)
            {
                if (!range.Contains(row, column)) continue;
                // Bold and wrap are combined with OR, so once any range covering the cell sets
                // them they stay set, and a later range setting them to false does not clear them;
                // in DevExpress, setting Bold or WrapText to false on a range clears it in those
                // cells.
                bold |= range.Font.Bold;
                wrap |= range.Style.Alignment.WrapText;
                if (!string.IsNullOrEmpty(range.NumberFormat)) format = range.NumberFormat;
            }
            return (bold, wrap, format);
        }
    }
}
