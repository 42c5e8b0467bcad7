// Stand-in for the DevExpress type DevExpress.Spreadsheet.AutoFilter (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Spreadsheet
{
    /// <summary>The auto filter of a worksheet: the range it applies to.</summary>
    public class AutoFilter
    {
        public CellRange Range { get; private set; }

        public void Apply(CellRange range)
        {
            Range = range;
        }
    }
}
