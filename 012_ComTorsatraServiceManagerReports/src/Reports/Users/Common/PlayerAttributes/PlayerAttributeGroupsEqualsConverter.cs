/*
 * Multi-binding converter that returns true when every bound value equals the one before it;
 * converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes
{
	internal class PlayerAttributeGroupsEqualsConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, Object parameter, CultureInfo culture)
		{
			for (int i = 0; i < values.Length; i++)
			{
				// Starts at the second value so each comparison has a previous value; zero or one
				// value returns true.
				if (i != 0)
				{
					var curr = values[i];
					var prev = values[i - 1];
					if (!curr.Equals(prev))
					{
						return false;
					}
				}
			}

			return true;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
