/*
 * WPF value converter that turns a bound HTML string into a FlowDocument whose hyperlinks open
 * externally. Convert builds the document with HtmlToFlowDocument, then walks the logical tree
 * depth-first and attaches LinkRequestNavigate to every Hyperlink. Only the forward direction is
 * supported.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Navigation;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html;

namespace Com.Torsatra.ServiceManager.Reports.Diagnostics.ServerInformation
{
    public class HtmlToFlowDocConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws InvalidCastException for a non-string value.
            var document = HtmlToFlowDocument.Convert((string)value);
            SubscribeToAllHyperlinks(document);

            return document;
        }

        private void SubscribeToAllHyperlinks(FlowDocument flowDocument)
        {
            foreach (var hyperlink in GetVisuals(flowDocument).OfType<Hyperlink>())
            {
                hyperlink.RequestNavigate += LinkRequestNavigate;
            }
        }

        private static IEnumerable<DependencyObject> GetVisuals(DependencyObject root)
        {
            // OfType skips logical children that are not dependency objects, such as plain text
            // strings.
            foreach (var child in LogicalTreeHelper.GetChildren(root).OfType<DependencyObject>())
            {
                yield return child;

                foreach (var descendants in GetVisuals(child))
                {
                    yield return descendants;
                }
            }
        }

        private void LinkRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // The absolute URI is handed to Process.Start. Marking the event handled stops WPF
            // from navigating further.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
