/*
 * Describes one column's footer summary: a column name, the summary kind and an optional tag.
 * Create picks the kind from the column's wrapper. It returns null when the column gets no
 * summary, so callers must skip null results.
 */
using System;
using DevExpress.Data;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.SummaryItem;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Summary {
	public class ColumnSummaryItemViewModel : BaseViewModel {
		/// <summary>
		/// Tagged items get the Custom summary type, and the kind they stand for is carried by the
		/// tag.
		/// </summary>
		public ColumnSummaryItemViewModel(string name, SummaryItemTag summaryItemTag)
			: this(name, SummaryItemType.Custom, summaryItemTag) { }
		
		public ColumnSummaryItemViewModel(string name, SummaryItemType summaryType, SummaryItemTag summaryItemTag)
			: this(name, summaryType) {
			SummaryItemTag = summaryItemTag;
		}

		public ColumnSummaryItemViewModel(string name, SummaryItemType summaryType) {
			Name = name;
			SummaryType = summaryType;
		}

		public static ColumnSummaryItemViewModel Create(PropDescWrapper wrapper) {
			var summaryType = GetSummaryType(wrapper);
			if (summaryType == SummaryItemType.None) {
				return null;
			}
			return new ColumnSummaryItemViewModel(wrapper.Name, summaryType);
		}

		public string Name { get; }
		public SummaryItemType SummaryType { get; }
		public SummaryItemTag SummaryItemTag { get; }

		/// <summary>
		/// Rules are checked in order. A TimeSpan inner property gets Max. Number and price masks
		/// get Average. The two time string masks get Sum. Only after these is the wrapper's
		/// Summary setting used, and a missing one means None. For example, a TimeSpan column with
		/// a Sum setting still yields Max.
		/// </summary>
		private static SummaryItemType GetSummaryType(PropDescWrapper propDescWrapper) {
			if (propDescWrapper.GetInnerProperty() == typeof(TimeSpan)) {
				return SummaryItemType.Max;
			}
			switch (propDescWrapper.EditMask) {
				case EditMaskKeys.NumberCheck:
				case EditMaskKeys.Price:
					return SummaryItemType.Average;
				case EditMaskKeys.TimeStringCheck:
				case EditMaskKeys.TimeStringCheckZero:
					return SummaryItemType.Sum;
			}
			if (propDescWrapper.Summary == null) {
				return SummaryItemType.None;
			}
			return ConvertSummaryType(propDescWrapper.Summary.SummaryType);
		}

		private static SummaryItemType ConvertSummaryType(SummaryType summaryType) {
			// Heading maps to None like None itself, and any other value throws
			// ArgumentOutOfRangeException.
			switch (summaryType) {
				case BaseUI.SummaryType.None:
				case BaseUI.SummaryType.Heading:
					return SummaryItemType.None;
				case BaseUI.SummaryType.Sum:
					return SummaryItemType.Sum;
				case BaseUI.SummaryType.Avg:
					return SummaryItemType.Average;
				case BaseUI.SummaryType.Count:
					return SummaryItemType.Count;
				case BaseUI.SummaryType.Minimum:
					return SummaryItemType.Min;
				default:
					throw new ArgumentOutOfRangeException(nameof(summaryType), summaryType, null);
			}
		}
	}
}
