// Stand-in for the DevExpress type DevExpress.Spreadsheet.Formatting (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Spreadsheet
{
    /// <summary>The formatting of cells.</summary>
    public interface Formatting
    {
        string NumberFormat { get; set; }
    }
}
