// Stand-in for the DevExpress type DevExpress.Spreadsheet.IRangeProvider (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Spreadsheet
{
    /// <summary>Makes cell ranges of a worksheet.</summary>
    public interface IRangeProvider
    {
        CellRange FromLTRB(int leftColumnIndex, int topRowIndex, int rightColumnIndex, int bottomRowIndex);
    }
}
