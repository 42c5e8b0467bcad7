// Stand-in for the DevExpress type DevExpress.XtraSpreadsheet.SpreadsheetControl (not served here), written from the callers in this tree: called members only.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using DevExpress.Spreadsheet;

namespace DevExpress.XtraSpreadsheet
{
    /// <summary>Holds a workbook and saves it: as SpreadsheetML (an XML workbook spreadsheet programs open) for
    /// Xls/Xlsx, or as comma-separated values for Csv.</summary>
    public class SpreadsheetControl : Control
    {
        public Workbook Document { get; } = new Workbook();

        /// <summary>
        /// This stub always gives the first worksheet, unlike DevExpress, where it is whichever
        /// sheet is active in the workbook.
        /// </summary>
        public Worksheet ActiveWorksheet => Document.Worksheets[0];

        public void SaveDocument(string fileName, DocumentFormat format)
        {
            var sheet = ActiveWorksheet;
            var used = sheet.UsedCells.ToList();
            var rows = used.Count == 0 ? 0 : used.Max(c => c.Row) + 1;
            var columns = used.Count == 0 ? 0 : used.Max(c => c.Column) + 1;
            var text = new StringBuilder();
            if (format == DocumentFormat.Csv)
            {
                for (var r = 0; r < rows; r++)
                    text.AppendLine(string.Join(",", Enumerable.Range(0, columns).Select(c => Csv(sheet.GetCellValue(r, c)))));
                File.WriteAllText(fileName, text.ToString(), Encoding.UTF8);
                return;
            }
            // Every format other than Csv is written here as SpreadsheetML XML text, unlike
            // DevExpress, which writes a zipped Open XML package for Xlsx and a binary workbook
            // for Xls.
            text.AppendLine("<?xml version=\"1.0\"?>");
            text.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            text.AppendLine("<Styles><Style ss:ID=\"b\"><Font ss:Bold=\"1\"/></Style><Style ss:ID=\"w\"><Alignment ss:WrapText=\"1\"/></Style></Styles>");
            text.AppendLine("<Worksheet ss:Name=\"" + SecurityElement.Escape(sheet.Name) + "\"><Table>");
            for (var r = 0; r < rows; r++)
            {
                text.Append("<Row>");
                for (var c = 0; c < columns; c++)
                {
                    var value = sheet.GetCellValue(r, c);
                    var cellFormat = sheet.GetCellFormat(r, c);
                    var style = cellFormat.Bold ? " ss:StyleID=\"b\"" : cellFormat.Wrap ? " ss:StyleID=\"w\"" : string.Empty;
                    var numeric = value is IConvertible && !(value is string) && !(value is bool) && !(value is DateTime) && !(value is char);
                    var data = value == null ? string.Empty
                        : numeric ? Convert.ToString(value, CultureInfo.InvariantCulture)
                        : value is DateTime date ? date.ToString("s", CultureInfo.InvariantCulture)
                        : Convert.ToString(value, CultureInfo.CurrentCulture);
                    var type = numeric ? "Number" : value is DateTime ? "DateTime" : "String";
                    text.Append("<Cell" + style + "><Data ss:Type=\"" + type + "\">" + SecurityElement.Escape(data) + "</Data></Cell>");
                }
                text.AppendLine("</Row>");
            }
            text.AppendLine("</Table></Worksheet></Workbook>");
            File.WriteAllText(fileName, text.ToString(), Encoding.UTF8);
        }

        private static string Csv(object value)
        {
            var s = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
            return s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        }
    }
}
