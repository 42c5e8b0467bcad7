/*
 * Builds summary text with a format provider taken from the binding. The value is unwrapped, its
 * summary kind is found, the matching localized format string is chosen, and the value is placed
 * into it.
 */
using System;
using System.Globalization;
using DevExpress.Xpf.Grid;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.SummaryItem;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Summary {
	public class GridSummaryFormatProviderConverter : GridSummaryConverter {
		public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
			if (values.Length < 3) {
				return null;
			}
			var formatProvider = values[1] as IFormatProvider;
			if (formatProvider == null) {
				return null;
			}
			var summaryItem = values[2] as SummaryItemBase;
			if (summaryItem == null) {
				return null;
			}
			var value = values[0];
			value = FormattedObjectUtils.GetValue(value);
			// A value that carries its own kind wins over the item's type. A Custom kind on an
			// item with a SummaryItemTag then takes the tag's kind; for example, a Custom item
			// tagged Average is formatted with the average string.
			var summaryItemType = (value as ISummaryItem)?.SummaryItemType ?? summaryItem.SummaryType;
			if (summaryItemType == DevExpress.Data.SummaryItemType.Custom && summaryItem.Tag is SummaryItemTag summaryItemTag) {
				summaryItemType = summaryItemTag.SummaryItemType;
			}
			string format = GetSummaryFormatString(summaryItemType, parameter is bool && (bool)parameter);
			// Plain counts are formatted without the provider, using the current culture.
			if (summaryItemType == DevExpress.Data.SummaryItemType.Count && !(value is ISummaryItem)) {
				return string.Format(format, value);
			}
			return string.Format(formatProvider, format, value);
		}
	}
}
