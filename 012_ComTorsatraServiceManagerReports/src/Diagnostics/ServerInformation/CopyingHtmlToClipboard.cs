/*
 * Puts an HTML fragment and a plain-text alternative on the clipboard as one data object.
 * CreateDataObject wraps the fragment in the clipboard HTML format through GetHtmlDataString and
 * stores the plain text under both Text and UnicodeText.
 */
using System;
using System.Text;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Diagnostics.ServerInformation
{
    public class CopyingHtmlToClipboard
    {
        private DataObject CreateDataObject(string html, string plainText)
        {
            // A null fragment becomes empty, so the wrapper and header are still produced.
            html = html ?? string.Empty;

            var htmlData = GetHtmlDataString(html);
            // Applies only on runtimes before version 4 and only when the fragment has non-ASCII
            // characters, detected by its character count differing from its UTF-8 byte count. The
            // string is then rebuilt from its UTF-8 bytes decoded with Encoding.Default.
            if (Environment.Version.Major < 4 && html.Length != Encoding.UTF8.GetByteCount(html))
            {
                htmlData = Encoding.Default.GetString(Encoding.UTF8.GetBytes(htmlData));
            }

            var dataObject = new DataObject();
            dataObject.SetData(DataFormats.Html, htmlData);
            dataObject.SetData(DataFormats.Text, plainText);
            dataObject.SetData(DataFormats.UnicodeText, plainText);

            return dataObject;
        }

        public void CopyToClipboard(string html, string plainText)
        {
            // Passing true keeps the data on the clipboard after the application exits.
            Clipboard.SetDataObject(CreateDataObject(html, plainText), true);
        }

        private string GetHtmlDataString(string html)
        {
            var stringBuilder = new StringBuilder();

            stringBuilder.AppendLine("<!DOCTYPE HTML  PUBLIC \"-//W3C//DTD HTML 4.0  Transitional//EN\">");
            stringBuilder.Append("<html><body><!--StartFragment-->");
            // Offsets are counted in UTF-8 bytes, before the header exists; the header length is
            // added to them below.
            var fragmentStart = Encoding.UTF8.GetByteCount(stringBuilder.ToString());
            stringBuilder.Append(html);
            var fragmentEnd = Encoding.UTF8.GetByteCount(stringBuilder.ToString());
            stringBuilder.Append("<!--EndFragment--></body></html>");
            var htmlEnd = Encoding.UTF8.GetByteCount(stringBuilder.ToString());

            // The clipboard HTML format starts with a header giving byte offsets into the UTF-8 data.
            const string header = "Version:0.9\r\nStartHTML:{0:D10}\r\nEndHTML:{1:D10}\r\nStartFragment:{2:D10}\r\nEndFragment:{3:D10}\r\n";
            // D10 pads each number to ten digits, so the header has the same length whatever the
            // values; with zeros it is 105 characters. Because the header is ASCII, that is also
            // 105 bytes, so StartHTML becomes 105 and every other offset shifts by 105.
            var headerLength = string.Format(header, 0, 0, 0, 0).Length;
            stringBuilder.Insert(0, string.Format(header, headerLength, headerLength + htmlEnd,
                headerLength + fragmentStart, headerLength + fragmentEnd));

            return stringBuilder.ToString();
        }
    }
}
