/*
 * Converts a grid cell's data into a GridCellRow that pairs the column's field name with the row's
 * ExpandoObject, so one binding can reach both; converting back is not supported.
 */
using System;
using System.Dynamic;
using System.Globalization;
using System.Windows.Data;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf
{
	public class GridCellRowConverter : IValueConverter
	{
		public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
		{
			// Anything other than GridCellData converts to null.
			if (value is not GridCellData gridCellData)
			{
				return null;
			}
			var field = gridCellData.Column.FieldName;
			var obj = (ExpandoObject)gridCellData.Row;
			return new GridCellRow(field, obj);
		}

		public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	public class GridCellRow
	{
		public GridCellRow(string field, ExpandoObject obj)
		{
			Field = field;
			Object = obj;
		}

		public string Field { get; }
		public ExpandoObject Object { get; }
	}
}
