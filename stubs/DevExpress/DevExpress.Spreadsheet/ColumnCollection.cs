// Stand-in for the DevExpress type DevExpress.Spreadsheet.ColumnCollection (not served here), written from the callers in this tree: called members only.
using System.Linq;

namespace DevExpress.Spreadsheet
{
    /// <summary>The columns of a worksheet, each a range of its cells.</summary>
    public class ColumnCollection
    {
        private readonly Worksheet worksheet;

        public ColumnCollection(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        public CellRange this[int index] => worksheet.GetRange(0, index, Worksheet.MaxRow, index);

        /// <summary>The index of the last column holding a value (-1 when none).</summary>
        public int LastUsedIndex => worksheet.UsedCells.Any() ? worksheet.UsedCells.Max(c => c.Column) : -1;

        public void AutoFit(int firstColumn, int lastColumn)
        {
            worksheet.AutoFitColumns = true;
        }
    }
}
