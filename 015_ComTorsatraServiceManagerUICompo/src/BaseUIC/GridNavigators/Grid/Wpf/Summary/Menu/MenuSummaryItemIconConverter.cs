/*
 * Maps a summary kind to its menu icon, loading the image through ImageHelper by a fixed key for
 * each kind. None and values that are not a summary kind get no icon.
 */
using DevExpress.Xpf.Grid;
using DevExpress.Data;
using System;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Summary.Menu {
	public class MenuSummaryItemIconConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			SummaryItemType summaryItemType;
			if (value is SummaryItemType) {
				summaryItemType = (SummaryItemType) value;
			} else {
				return null;
			}
			// None is checked here because GetMenuId has no key for it and would throw.
			if (summaryItemType == SummaryItemType.None) {
				return null;
			}
			return ImageHelper.GetImage(GetMenuId(summaryItemType));
		}

		private static string GetMenuId(SummaryItemType summaryItemType) {
			// Custom and any other kind outside the five listed throw, so they must not reach this
			// converter.
			switch (summaryItemType) {
				case SummaryItemType.Sum:
					return "ItemSum";
				case SummaryItemType.Min:
					return "ItemMin";
				case SummaryItemType.Max:
					return "ItemMax";
				case SummaryItemType.Count:
					return "ItemCount";
				case SummaryItemType.Average:
					return "ItemAverage";
				default:
					throw new ArgumentOutOfRangeException(nameof(summaryItemType));
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			throw new NotImplementedException();
		}
	}
}
