// Stand-in for the DevExpress type DevExpress.Spreadsheet.Style (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Spreadsheet
{
    /// <summary>The style of cells.</summary>
    public class Style
    {
        public Alignment Alignment { get; } = new Alignment();
    }
}
