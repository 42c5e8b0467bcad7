/*
 * Base for summary text converters. Subclasses implement the multi-value Convert, and
 * GetSummaryFormatString gives them the grid localizer's default format string for a summary kind.
 * That string comes in either its total-footer form or its group-row form. Custom summaries share
 * the Sum string. Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DevExpress.Data;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Summary {
	public abstract class GridSummaryConverter : IMultiValueConverter {
		public abstract object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}

		protected static string GetSummaryFormatString(SummaryItemType summaryItemType, bool isGroup) {
			// isGroup picks the group-summary string meant for use inside the same column;
			// otherwise the plain footer string is used. Both maps cover the same five kinds plus
			// Custom.
			return GridControlLocalizer.GetString(isGroup ? GetGroupGridControlStringId(summaryItemType) : GetGridControlStringId(summaryItemType));
		}

		private static GridControlStringId GetGridControlStringId(SummaryItemType summaryItemType) {
			// Sum and Custom share one string. None and any other kind throw, so callers must not
			// ask for a format for None.
			switch (summaryItemType) {
				case SummaryItemType.Sum:
				case SummaryItemType.Custom:
					return GridControlStringId.DefaultSummaryFormatString_Sum;
				case SummaryItemType.Min:
					return GridControlStringId.DefaultSummaryFormatString_Min;
				case SummaryItemType.Max:
					return GridControlStringId.DefaultSummaryFormatString_Max;
				case SummaryItemType.Average:
					return GridControlStringId.DefaultSummaryFormatString_Avg;
				case SummaryItemType.Count:
					return GridControlStringId.DefaultSummaryFormatString_Count;
				default:
					throw new ArgumentOutOfRangeException(nameof(summaryItemType));
			}
		}
		
		private static GridControlStringId GetGroupGridControlStringId(SummaryItemType summaryItemType) {
			// Mirrors GetGridControlStringId case for case, using the in-same-column group
			// variants.
			switch (summaryItemType) {
				case SummaryItemType.Sum:
				case SummaryItemType.Custom:
					return GridControlStringId.DefaultGroupSummaryFormatStringInSameColumn_Sum;
				case SummaryItemType.Min:
					return GridControlStringId.DefaultGroupSummaryFormatStringInSameColumn_Min;
				case SummaryItemType.Max:
					return GridControlStringId.DefaultGroupSummaryFormatStringInSameColumn_Max;
				case SummaryItemType.Average:
					return GridControlStringId.DefaultGroupSummaryFormatStringInSameColumn_Avg;
				case SummaryItemType.Count:
					return GridControlStringId.DefaultGroupSummaryFormatStringInSameColumn_Count;
				default:
					throw new ArgumentOutOfRangeException(nameof(summaryItemType));
			}
		}
	}
}
