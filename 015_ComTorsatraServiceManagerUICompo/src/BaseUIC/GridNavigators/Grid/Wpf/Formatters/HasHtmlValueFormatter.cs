/*
 * Decides whether the HTML content of a DevExpress grid cell is too large for the cell: true when
 * it has more than three lines, or when its rendered width exceeds the column's actual width. The
 * first binding value must be the cell's GridCellData, with a ColumnViewModel as the column
 * DataContext and an ExpandoObject as the row; anything else yields false. Width comes from the
 * RichTextBox already in the cell when there is one, otherwise from laying out the HTML as a flow
 * document.
 */
using System.Dynamic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Html;
using Com.Torsatra.ServiceManager.UIComponents.WPF.RichTextBox;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.Native;
using DevExpress.Mvvm.UI;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class HasHtmlValueFormatter : IMultiValueConverter
    {
        #region IMultiValueConverter implementation

        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values == null || !values.Any())
                return false;

            GridCellData gridCellData = values[0] as GridCellData;
            if (gridCellData == null)
                return false;

            // The cast throws if the column's DataContext is not a ColumnViewModel.
            var columnViewModel = (ColumnViewModel)gridCellData.Column.DataContext;

            var propertyDescriptor = columnViewModel.PropertyDescriptor;
            if (propertyDescriptor == null || !propertyDescriptor.IsHtml)
                return false;

            var exp = gridCellData.Row as ExpandoObject;
            if (exp == null)
                return false;

            // A non-blank value description takes over the cell, so the HTML value is not
            // measured.
            if (propertyDescriptor.ValueDescriptionFormatter != null &&
                !string.IsNullOrWhiteSpace(new ValueDescriptionFormatterConverter().Convert(exp, columnViewModel)))
                return false;

            var formattedValue = new ValueFormatterConverter().Convert(exp, columnViewModel);
            return formattedValue != null && Convert(formattedValue, gridCellData);
        }

        private static bool Convert(object formattedValue, GridCellData gridCellData)
        {
            var formattedValueString = formattedValue as string;
            if (formattedValueString == null)
                return false;

            formattedValueString = DevExpressHtmlTags.ConvertToStandardHtmlTags(formattedValueString);

            // Counts the parts split on the exact text <br>, after tag normalization:
            // "a<br>b<br>c<br>d" has four parts and returns true, while two breaks give three
            // parts and go on to the width check.
            if (formattedValueString.Split(new[] { "<br>" }, System.StringSplitOptions.None).Length > 3) return true;

            int rowHandle = gridCellData.RowData.RowHandle.Value;

            // A negative row handle ends the check with false before any cell lookup.
            if (rowHandle < 0) return false;

            var gridCellEditor = (LightweightCellEditor)((GridColumnData)gridCellData).View
                    .GetCellElementByRowHandleAndColumn(rowHandle, gridCellData.Column);

            if (gridCellEditor != null)
            {
                var richTextBox = LayoutTreeHelper.GetVisualChildren(gridCellEditor).OfType<System.Windows.Controls.RichTextBox>().FirstOrDefault();
                if (richTextBox != null)
                {
                    return IsDocumentWidthGreaterColumnWidth(richTextBox.Width, gridCellData);
                }
            }

            return IsDocumentWidthGreaterColumnWidth(CalcMaxDocumentWidth(formattedValueString), gridCellData);
        }

        private static double CalcMaxDocumentWidth(string value)
        {
            var doc = HtmlToFlowDocument.Convert(value);
            var maxWidth = RichTextBoxAutoWidthBehaviour.CalcMaxWidth(doc);
            return maxWidth;
        }

        private static bool IsDocumentWidthGreaterColumnWidth(double width, GridCellData gridCellData)
        {
            // Five units of slack: a 205-wide document in a 200-wide column gives 200 > 200, which
            // is false, while 206 gives true.
            return width - 5 > gridCellData.Column.ActualWidth;
        }

        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }
}
