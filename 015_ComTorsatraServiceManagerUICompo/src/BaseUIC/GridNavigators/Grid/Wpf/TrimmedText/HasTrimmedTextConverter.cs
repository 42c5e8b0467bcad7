/*
 * Tells whether a plain-text cell spans more than three lines by reading the column value from the
 * row's report object and counting the pieces between line breaks. Only memo descriptors that are
 * not HTML transform the value first; other values are counted as read.
 */
using System;
using System.Dynamic;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.TrimmedText {
	public class HasTrimmedTextConverter : IMultiValueConverter {
		public virtual object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			if (values == null || values.Length != 3) {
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
			if (propertyDescriptor!=null && propertyDescriptor.IsMemo && !propertyDescriptor.IsHtml) {
				value = propertyDescriptor.GetValue(value, blBase);
			}
			var stringValue = value as string;
			if (stringValue == null) {
				return false;
			}
			if (string.IsNullOrWhiteSpace(stringValue)) {
				return false;
			}
			// Only the platform newline splits lines, so text that uses another line ending is
			// counted as fewer lines. Three newlines yield four pieces and true.
			return stringValue.Split(new[] {Environment.NewLine}, StringSplitOptions.None).Length > 3;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
			throw new NotImplementedException();
		}
	}
}
