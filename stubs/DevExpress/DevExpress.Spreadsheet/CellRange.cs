// Stand-in for the DevExpress type DevExpress.Spreadsheet.CellRange (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Spreadsheet
{
    public class CellRange
    {
    }
}
