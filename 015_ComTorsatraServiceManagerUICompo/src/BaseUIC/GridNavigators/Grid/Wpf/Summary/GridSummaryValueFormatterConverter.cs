/*
 * Builds summary text by passing the unwrapped summary value through the column's own value
 * formatter. The result is placed in the localized format string for the item's summary type.
 */
using System;
using System.Globalization;
using DevExpress.Xpf.Grid;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.SummaryItem;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Summary {
	public class GridSummaryValueFormatterConverter : GridSummaryConverter {
		public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
			if (values == null || values.Length != 3) {
				return null;
			}
			var column = values[1] as ColumnViewModel;
			if (column == null) {
				return null;
			}
			var summaryItem = values[2] as SummaryItemBase;
			if (summaryItem == null) {
				return null;
			}
			var value = values[0];
			value = FormattedObjectUtils.GetValue(value);
			// A true bool parameter selects the group-row format; any other parameter selects the
			// footer format.
			string format = GetSummaryFormatString(summaryItem.SummaryType, parameter is bool && (bool)parameter);
			// Counts skip the column formatter, because a count is a number of rows, not a value
			// of the column's type.
			if (summaryItem.SummaryType == DevExpress.Data.SummaryItemType.Count) {
				return string.Format(format, value);
			}
			var formattedValue = Format(column, value);
			return string.Format(format, formattedValue);
		}

		private static object Format(ColumnViewModel columnViewModel, object value) {
			var propertyDescriptor = columnViewModel.PropertyDescriptor;
			var formatter = propertyDescriptor?.ValueFormatter;
			if (formatter == null) {
				// Without a formatter the placeholder is filled with the raw value.
				return value;
			}
			// No report object is passed, so the formatter sees only the aggregated value.
			return formatter.Format(value, null);
		}
	}
}
