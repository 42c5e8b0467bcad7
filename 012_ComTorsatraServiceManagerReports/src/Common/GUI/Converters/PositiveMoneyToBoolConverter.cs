/*
 * Changes a Money value into a bool for one-way WPF bindings: true only when the amount is greater
 * than Money.ZERO. Null gives false, zero or a negative amount gives false, and any other type
 * throws TorsatraException. ConvertBack is not supported.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI.Converters
{
	public class PositiveMoneyToBoolConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
			{
				return false;
			}

			Money money;
			if (value is Money)
				money = (Money)value;
			else
				throw new TorsatraException(string.Format("unsupported type {0}", (object)value.GetType()));

			return money > Money.ZERO;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
