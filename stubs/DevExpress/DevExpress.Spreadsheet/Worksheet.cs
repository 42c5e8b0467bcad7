// Stand-in for the DevExpress type DevExpress.Spreadsheet.Worksheet (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Spreadsheet
{
    public class Worksheet
    {
    }
}
