// Stand-in for the DevExpress type DevExpress.Spreadsheet.Cell (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Spreadsheet
{
    /// <summary>One cell of a worksheet.</summary>
    public class Cell : CellRange
    {
        public Cell(Worksheet worksheet, int row, int column) : base(worksheet, row, column, row, column)
        {
        }

        public object Value => Worksheet.GetCellValue(TopRowIndex, LeftColumnIndex);
    }
}
