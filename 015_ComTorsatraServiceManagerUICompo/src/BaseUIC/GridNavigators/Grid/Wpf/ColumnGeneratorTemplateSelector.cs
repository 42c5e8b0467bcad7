/*
 * Chooses a column template from a ColumnViewModel's property type and flags, testing bool,
 * DateTime, numeric, image and sparkline in that order, with the default template as the fallback.
 */
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf
{
	public class ColumnGeneratorTemplateSelector : DataTemplateSelector
	{
		public DataTemplate DefaultColumnTemplate { get; set; }
		public DataTemplate BoolColumnTemplate { get; set; }
		public DataTemplate DateTimeColumnTemplate { get; set; }
		public DataTemplate NumericColumnTemplate { get; set; }
		public DataTemplate SparklineColumnTemplate { get; set; }
		public DataTemplate ImageColumnTemplate { get; set; }
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			if (item is not ColumnViewModel columnViewModel)
			{
				return base.SelectTemplate(item, container);
			}
			var propertyType = columnViewModel.PropertyType;
			// Types are compared exactly; a bool column with a value formatter goes on to the
			// later checks.
			if (propertyType == typeof(bool) && !columnViewModel.IsValueFormatter)
			{
				return BoolColumnTemplate;
			}
			if (propertyType == typeof(System.DateTime))
			{
				return DateTimeColumnTemplate;
			}
			// A numeric column with a DisplayFormat skips this template, so a formatted int column
			// ends at sparkline or default.
			if (columnViewModel.DisplayFormat is null && Utils.TypeHelper.IsNumeric(propertyType))
			{
				return NumericColumnTemplate;
			}
			if (typeof(ImageData).IsAssignableFrom(propertyType))
			{
				return ImageColumnTemplate;
			}
			if (columnViewModel.IsSparkline)
			{
				return SparklineColumnTemplate;
			}
			return DefaultColumnTemplate;
		}
	}
}
