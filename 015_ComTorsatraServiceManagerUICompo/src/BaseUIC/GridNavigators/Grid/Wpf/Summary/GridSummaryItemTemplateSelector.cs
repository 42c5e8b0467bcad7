/*
 * Chooses the footer template for a grid column from its property type. TimeSpan columns get one
 * template and other summable types get the other. Columns without total summaries, or of any
 * other type, get null.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Summary {
	public class GridSummaryItemTemplateSelector : DataTemplateSelector {
		public DataTemplate TimeSpanSummaryTemplate { get; set; }
		public DataTemplate MoneySummaryTemplate { get; set; }
		
		public override DataTemplate SelectTemplate(object item, DependencyObject container) {
			var columnData = item as GridColumnData;
			if (columnData == null) {
				return null;	
			}
			var column = columnData.Column;
			if (column.TotalSummaries == null) {
				return null;
			}
			// The column's DataContext is cast, not checked, so it must be a ColumnViewModel.
			var columnViewModel = (ColumnViewModel) column.DataContext;
			var type = columnViewModel.PropertyType;
			if (type == typeof(System.TimeSpan)) {
				return TimeSpanSummaryTemplate;
			}
			if (type.IsSummable()) {
				return MoneySummaryTemplate;
			}
			return null;
		}
	}
}
