// Stand-in for the DevExpress type DevExpress.Spreadsheet.Alignment (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Spreadsheet
{
    /// <summary>The alignment of cells.</summary>
    public class Alignment
    {
        public bool WrapText { get; set; }
    }
}
