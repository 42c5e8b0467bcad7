// Stand-in for the DevExpress type DevExpress.Spreadsheet.Cell (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Spreadsheet
{
    public class Cell : CellRange
    {
    }
}
