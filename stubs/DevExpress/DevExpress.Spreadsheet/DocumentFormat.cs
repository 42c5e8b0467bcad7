// Stand-in for the DevExpress type DevExpress.Spreadsheet.DocumentFormat (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Spreadsheet
{
    public enum DocumentFormat
    {
        Undefined,
        Xls,
        Xlsx,
        Csv
    }
}
