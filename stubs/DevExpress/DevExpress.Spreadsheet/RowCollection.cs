// Stand-in for the DevExpress type DevExpress.Spreadsheet.RowCollection (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Spreadsheet
{
    /// <summary>The rows of a worksheet, each a range of its cells.</summary>
    public class RowCollection
    {
        private readonly Worksheet worksheet;

        public RowCollection(Worksheet worksheet)
        {
            this.worksheet = worksheet;
        }

        public CellRange this[int index] => worksheet.GetRange(index, 0, index, Worksheet.MaxColumn);
    }
}
