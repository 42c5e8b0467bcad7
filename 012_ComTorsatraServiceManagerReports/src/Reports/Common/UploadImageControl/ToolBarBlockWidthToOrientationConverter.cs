/*
 * Chooses a toolbar layout from three bound widths: horizontal when the first two fit strictly
 * within the third, vertical otherwise or while inputs are incomplete.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.UploadImageControl
{
    /// <summary>
    /// Конвертация изменения ширины тулбара в ориентацию: вертикалии <-> горизантальное
    /// </summary>
    public class ToolBarBlockWidthToOrientationConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Fewer than three values cannot be compared, so the vertical layout is used.
            if (values == null || !values.Any() || values.Length < 3)
            {
                return Orientation.Vertical; //по умолчанию вертикальный
            }

            //если значения не являются числами - значит ещё инициализируются
            if (values.Take(3).Any(value => !TypeHelper.IsNumeric(value.GetType())))
            {
                return Orientation.Vertical;  //по умолчанию вертикальный
            }

            var firstTool = System.Convert.ToDouble(values[0]);
            var secondTool = System.Convert.ToDouble(values[1]);
            var diff = System.Convert.ToDouble(values[2]);

            // Example: 120 + 80 = 200 < 250 gives Horizontal; 200 against 200 gives Vertical,
            // since the test is strict. Values after the third are ignored.
            return firstTool + secondTool < diff ? Orientation.Horizontal : Orientation.Vertical;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
