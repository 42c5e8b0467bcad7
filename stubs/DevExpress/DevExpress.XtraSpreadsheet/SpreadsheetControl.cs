// Stand-in for the DevExpress type DevExpress.XtraSpreadsheet.SpreadsheetControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraSpreadsheet
{
    public class SpreadsheetControl : Control
    {
    }
}
