/*
 * Supports a column's summary menu. One converter tells whether a menu entry's summary kind is
 * already active for a field. The other packs the column and the chosen kind into one
 * TotalSummaryArgs object.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using DevExpress.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Summary.Menu {
	public class MenuSummaryItemCheckConverter : IMultiValueConverter {
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
			// Missing or mistyped inputs leave the entry unchecked.
			if (values.Length < 3) {
				return false;
			}
			object value = values[0];
			var fieldName = value as string;
			if (fieldName == null) {
				return false;
			}
			var items = values[1] as IReadOnlyList<ColumnSummaryItemViewModel>;
			if (items == null) {
				return false;
			}
			value = values[2];
			SummaryItemType summaryItemType;
			if (value is SummaryItemType) {
				summaryItemType = (SummaryItemType)value;
			} else {
				return false;
			}
			// An entry is checked when any item with the same field name has that kind, either as
			// its type or through its tag. For example, a Custom item tagged Sum checks the Sum
			// entry.
			return items.Any(item => item.Name == fieldName && CheckItem(item, summaryItemType));
		}

		private static bool CheckItem(ColumnSummaryItemViewModel item, SummaryItemType summaryItemType) {
			if (item.SummaryType == summaryItemType) {
				return true;
			}
			return item.SummaryItemTag != null && item.SummaryItemTag.SummaryItemType == summaryItemType;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// Immutable pair of a column view model and a summary kind.
	/// </summary>
	public class TotalSummaryArgs {
		public TotalSummaryArgs(ColumnViewModel fieldName, SummaryItemType summaryType) {
			ColumnViewModel = fieldName;
			SummaryType = summaryType;
		}

		public ColumnViewModel ColumnViewModel { get; }
		public SummaryItemType SummaryType { get; }
	}

	public class TotalSummaryArgsConverter : IMultiValueConverter {
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
			// Unmatched inputs give false, except a missing column, which gives null.
			if (values.Length < 2) {
				return false;
			}
			var columnViewModel = values[0] as ColumnViewModel;
			if (columnViewModel == null) {
				return null;
			}
			SummaryItemType summaryType;
			object value = values[1];
			if (value is SummaryItemType) {
				summaryType = (SummaryItemType)value;
			} else {
				return false;
			}
			return new TotalSummaryArgs(columnViewModel, summaryType);
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}
	}
}
