// Stand-in for the DevExpress type DevExpress.Spreadsheet.CellRange (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;

namespace DevExpress.Spreadsheet
{
    /// <summary>A rectangle of cells (rows and columns inclusive); formatting set on it applies to its cells.</summary>
    public class CellRange : Formatting
    {
        public CellRange(Worksheet worksheet, int topRow, int leftColumn, int bottomRow, int rightColumn)
        {
            Worksheet = worksheet;
            TopRowIndex = topRow;
            LeftColumnIndex = leftColumn;
            BottomRowIndex = bottomRow;
            RightColumnIndex = rightColumn;
        }

        public Worksheet Worksheet { get; }

        public int TopRowIndex { get; }

        public int LeftColumnIndex { get; }

        public int BottomRowIndex { get; }

        public int RightColumnIndex { get; }

        public string NumberFormat { get; set; }

        public Style Style { get; } = new Style();

        public SpreadsheetFont Font { get; } = new SpreadsheetFont();

        /// <summary>Sets the value of every cell of the range.</summary>
        public void SetValue(object value)
        {
            for (var row = TopRowIndex; row <= BottomRowIndex; row++)
                for (var column = LeftColumnIndex; column <= RightColumnIndex; column++)
                    Worksheet.SetCellValue(row, column, value);
        }

        internal bool Contains(int row, int column)
        {
            return row >= TopRowIndex && row <= BottomRowIndex && column >= LeftColumnIndex && column <= RightColumnIndex;
        }
    }
}
