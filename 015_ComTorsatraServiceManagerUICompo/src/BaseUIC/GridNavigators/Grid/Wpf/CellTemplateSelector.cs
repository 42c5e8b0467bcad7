/*
 * Picks the template for a report grid cell from the column's ColumnViewModel and the row's
 * business object. The checks run in a fixed priority: hyperlink, memo, icon, HTML, then
 * font-style formatter. Returning null leaves the grid's default cell template in place.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Dynamic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf
{
	public class CellTemplateSelector : DataTemplateSelector
	{
		public DataTemplate FormattersTemplate { get; set; }
		public DataTemplate MemoFormattersTemplate { get; set; }
		public DataTemplate HtmlFormattersTemplate { get; set; }
		public DataTemplate IconFormattersTemplate { get; set; }
		public DataTemplate HyperLinkEditTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			// Non-cell items and rows without an ExpandoObject get the default template.
			if (item is not GridCellData gridCellData)
			{
				return null;
			}
			var expandoObject = (ExpandoObject)gridCellData.Row;
			if (expandoObject is null)
			{
				return null;
			}

			var columnGeneratorViewModel = (ColumnViewModel)gridCellData.Column.DataContext;
			var servObj = (BizLogic.BLBase)BaseReportGridViewModel.GetReportObject(expandoObject);
			var pdw = columnGeneratorViewModel.PropDescWrapper;
			var value = pdw.GetValue(servObj);
			var gridView = (BaseReportGridViewModel)gridCellData.Column.View.DataContext;
			if (gridView.IsLinkField(pdw, value))
			{
				return HyperLinkEditTemplate;
			}

			var propertyDescriptor = columnGeneratorViewModel.PropertyDescriptor;
			var opd = ((BaseReportGridViewModel)gridCellData.Column.View.DataContext).ObjectPropertiesDescriptor;
			// Memo display is skipped entirely when the grid's ObjectPropertiesDescriptor sets
			// DoNotCollapseRow.
			if (opd is null || !opd.DoNotCollapseRow)
			{
				// With IsShowAsMemo, only a non-blank string gets the memo template; a blank or
				// non-string value falls through to the checks below.
				if (pdw.IsShowAsMemo)
				{
					if (value is string memoStr && !string.IsNullOrWhiteSpace(memoStr))
					{
						return MemoFormattersTemplate;
					}
				}
				else if (propertyDescriptor is not null && propertyDescriptor.IsMemo && !propertyDescriptor.IsHtml && propertyDescriptor.GetValue(value, servObj) is not null)
				{
					return MemoFormattersTemplate;
				}
			}
			if (propertyDescriptor is not null)
			{
				if (propertyDescriptor.GetImage(value, servObj) is not null)
				{
					return IconFormattersTemplate;
				}
				var viewValue = propertyDescriptor.GetValue(value, servObj);
				// A null formatted value ends the search here, so the HTML and font-style
				// templates need a value.
				if (viewValue is null) return null;
				if (propertyDescriptor.IsHtml
					&& viewValue is string text
					&& !string.IsNullOrWhiteSpace(text))
				{
					return HtmlFormattersTemplate;
				}

				if (propertyDescriptor.FontStyleFormatter is not null)
				{
					return FormattersTemplate;
				}
			}
			return null;
		}
	}
}
