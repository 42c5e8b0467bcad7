/*
 * Maps a summary kind to its menu caption, taken from the grid localizer's footer menu strings.
 * None gets the fixed text "None", and values that are not a summary kind get null.
 */
using System;
using System.Windows.Data;
using DevExpress.Data;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Summary.Menu {
	public class MenuSummaryItemNameConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			SummaryItemType summaryItemType;
			if (value is SummaryItemType) {
				summaryItemType = (SummaryItemType) value;
			} else {
				return null;
			}
			// None is handled here because the localizer map has no entry for it and would throw.
			if (summaryItemType == SummaryItemType.None) {
				return "None";
			}
			return GridControlLocalizer.GetString(GetGridControlStringId(summaryItemType));
		}

		private static GridControlStringId GetGridControlStringId(SummaryItemType summaryItemType) {
			// Covers the same five kinds as the icon converter, so each caption has a matching
			// icon. Custom throws.
			switch (summaryItemType) {
				case SummaryItemType.Sum:
					return GridControlStringId.MenuFooterSum;
				case SummaryItemType.Min:
					return GridControlStringId.MenuFooterMin;
				case SummaryItemType.Max:
					return GridControlStringId.MenuFooterMax;
				case SummaryItemType.Count:
					return GridControlStringId.MenuFooterCount;
				case SummaryItemType.Average:
					return GridControlStringId.MenuFooterAverage;
				default:
					throw new ArgumentOutOfRangeException(nameof(summaryItemType));
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			throw new NotImplementedException();
		}
	}
}
