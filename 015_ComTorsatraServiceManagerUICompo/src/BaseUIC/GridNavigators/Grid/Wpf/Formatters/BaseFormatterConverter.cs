/*
 * Turns one grid cell into a display value for WPF multi-bindings: the row and its column view
 * model come in, and a formatter from the subclass turns the property value into a T. The subclass
 * then maps that T to the bound object. Along the way the report object is read out of the row,
 * the column's value is read from it through the wrapper, and both are handed to the formatter. A
 * missing piece ends the chain early: a bad binding input gives null, and a missing descriptor or
 * formatter gives default(T).
 */
using System;
using System.Dynamic;
using System.Globalization;
using System.Windows.Data;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters {
	public abstract class BaseFormatterConverter<T> : IMultiValueConverter {
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
			if (values == null || values.Length != 3) {
				return null;
			}
			ExpandoObject row = values[1] as ExpandoObject;
			if (row == null) {
				return null;
			}
			ColumnViewModel columnViewModel = values[2] as ColumnViewModel;
			if (columnViewModel == null) {
				return null;
			}
			var convertedValue = Format(row, columnViewModel);
			return Convert(convertedValue);
		}

		public T Convert(ExpandoObject row, ColumnViewModel columnViewModel) {
			var formattedValue = Format(row, columnViewModel);
			return (T) Convert(formattedValue);
		}

		private T Format(ExpandoObject row, ColumnViewModel columnViewModel) {
			var propertyDescriptor = columnViewModel.PropertyDescriptor;
			if (propertyDescriptor == null) {
				return default(T);
			}
			IValuePropertyFormatter<T> formatter = GetFormatter(propertyDescriptor);
			if (formatter == null) {
				return default(T);
			}
			var blBase = BaseReportGridViewModel.GetReportObject(row);
			var value = columnViewModel.PropDescWrapper.GetValue(blBase);
			return formatter.Format(value, blBase);
		}

		/// <summary>
		/// Maps the formatted T to what the binding target receives. It also receives default(T)
		/// when the column has no descriptor or no formatter.
		/// </summary>
		protected abstract object Convert(T formattedValue);

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}

		protected abstract IValuePropertyFormatter<T> GetFormatter(IPropertyDescriptor propertyDescriptor);
	}
}
