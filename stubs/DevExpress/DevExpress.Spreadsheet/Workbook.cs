// Stand-in for the DevExpress type DevExpress.Spreadsheet.Workbook (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;

namespace DevExpress.Spreadsheet
{
    /// <summary>A workbook of worksheets.</summary>
    public class Workbook
    {
        public Workbook()
        {
            Worksheets.Add(new Worksheet("Sheet1"));
        }

        public List<Worksheet> Worksheets { get; } = new List<Worksheet>();
    }
}
