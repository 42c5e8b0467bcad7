// Stand-in for the DevExpress type DevExpress.Spreadsheet.SpreadsheetFont (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Spreadsheet
{
    /// <summary>The font of cells.</summary>
    public class SpreadsheetFont
    {
        public bool Bold { get; set; }
    }
}
