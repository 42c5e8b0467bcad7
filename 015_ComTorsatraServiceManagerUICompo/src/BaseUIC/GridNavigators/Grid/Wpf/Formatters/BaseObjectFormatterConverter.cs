/*
 * Produces a per-row value from the whole report object rather than from one column. The binding
 * supplies the row and the grid view model. The view model's object properties descriptor yields a
 * formatter, and that formatter works on the report object read out of the row. The resulting T
 * goes to the subclass's Convert to become the bound value.
 */
using System;
using System.Dynamic;
using System.Globalization;
using System.Windows.Data;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters {
	public abstract class BaseObjectFormatterConverter<T> : IMultiValueConverter {
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
			if (values.Length != 2) {
				return null;
			}
			ExpandoObject row = values[0] as ExpandoObject;
			if (row == null) {
				return null;
			}
			BaseReportGridViewModel viewModel = values[1] as BaseReportGridViewModel;
			if (viewModel == null) {
				return null;
			}
			var convertedValue = Format(row, viewModel);
			return Convert(convertedValue);
		}

		private T Format(ExpandoObject row, BaseReportGridViewModel viewModel) {
			var objectPropertiesDescriptor = viewModel.ObjectPropertiesDescriptor;
			if (objectPropertiesDescriptor == null) {
				return default(T);
			}
			IObjectFormatter<T> formatter = GetObjectFormatter(objectPropertiesDescriptor);
			if (formatter == null) {
				return default(T);
			}
			BLBase blBase = BaseReportGridViewModel.GetReportObject(row);
			return formatter.Format(blBase);
		}

		protected abstract object Convert(T formattedValue);

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
			throw new NotImplementedException();
		}

		/// <summary>
		/// Returns null by default, so a subclass that does not override it always gets default(T)
		/// from Format.
		/// </summary>
		protected virtual IObjectFormatter<T> GetObjectFormatter(IObjectPropertiesDescriptor objectPropertiesDescriptor) {
			return null;
		}
	}
}
