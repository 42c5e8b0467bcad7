/*
 * Turns an HTML string into a WPF FlowDocument by converting it to XAML and parsing that. When a
 * main window exists, its font family, size and weight are copied so the document matches the
 * application's text.
 */
using System.Windows.Documents;
using System.Windows.Markup;
using HTMLConverter;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Html
{
    public static class HtmlToFlowDocument
    {
        public static FlowDocument Convert(string html)
        {
            var fixedHtml = HtmlToXamlConverter.ConvertHtmlToXaml(html, true);
            // The cast throws if the parsed XAML root is not a FlowDocument.
            var flowDocument = (FlowDocument)XamlReader.Parse(fixedHtml);

            var mainWindow = System.Windows.Application.Current.MainWindow;
            if (mainWindow != null)
            {
                flowDocument.FontFamily = mainWindow.FontFamily;
                flowDocument.FontSize = mainWindow.FontSize;
                flowDocument.FontWeight = mainWindow.FontWeight;
            }

            return flowDocument;
        }
    }
}
