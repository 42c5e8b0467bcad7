/*
 * Tells whether an HTML cell holds more than three lines. It reads the column value from the row's
 * report object and lets an HTML descriptor transform it. It then turns line ends into HTML breaks
 * and counts the pieces between breaks.
 */
using System;
using System.Dynamic;
using System.Windows.Data;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Common;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.TrimmedText {
	public class HasTrimmedHtmlTextConverter : IMultiValueConverter {
		public virtual object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			if (values == null || values.Length != 3) {
				// A wrong value count gives null, while a missing row or column gives false.
				return null;
			}
			ExpandoObject row = values[1] as ExpandoObject;
			if (row == null) {
				return false;
			}
			ColumnViewModel columnViewModel = values[2] as ColumnViewModel;
			if (columnViewModel == null) {
				return false;
			}
			var blBase = BaseReportGridViewModel.GetReportObject(row);
			object value = columnViewModel.PropDescWrapper.GetValue(blBase);
			var propertyDescriptor = columnViewModel.PropertyDescriptor;
			if (propertyDescriptor != null && propertyDescriptor.IsHtml) {
				value = propertyDescriptor.GetValue(value, blBase);
			}
			var stringValue = value as string;
			if (stringValue == null) {
				return false;
			}
			if (string.IsNullOrWhiteSpace(stringValue)) {
				return false;
			}
			stringValue = DevExpressHtmlTags.ReplaceEndOfLines(stringValue);
			// Splitting gives one more piece than there are breaks. For example, three breaks give
			// four pieces, so the result is true.
			return stringValue.Split(new[] {"<br>"}, StringSplitOptions.None).Length > 3;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
			throw new NotImplementedException();
		}
	}
}
