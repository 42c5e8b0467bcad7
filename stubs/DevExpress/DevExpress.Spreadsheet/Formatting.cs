// Stand-in for the DevExpress type DevExpress.Spreadsheet.Formatting (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Spreadsheet
{
    public interface Formatting
    {
    }
}
