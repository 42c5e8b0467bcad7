// Stand-in for the DevExpress type DevExpress.Spreadsheet.CellCollection (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Spreadsheet
{
    /// <summary>The cells of a worksheet by row and column index.</summary>
    public class CellCollection
    {
        private readonly Worksheet worksheet;

        public CellCollection(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        public Cell this[int row, int column] => worksheet.GetCell(row, column);
    }
}
