/*
 * Value converter that reports whether a view model has detail items. It reads the property named
 * by DetailsPropertyName and returns true only for a non-empty ICollection.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Windows.Data;
    using Utils;

    public class DetailButtonVisibleConverter : IValueConverter
    {
        public string DetailsPropertyName { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not a BaseViewModel, a property value that is not an ICollection,
            // or a count of 0 all give false.
            if (!(value is BaseViewModel vm))
            {
                return false;
            }
            if (!(TypeHelper.GetPropertyValue(vm.GetType(), DetailsPropertyName, vm) is ICollection collection))
            {
                return false;
            }

            var hasDetails = collection.Count > 0;
            return hasDetails;
        }

        /// <summary>
        /// The converter works one way only.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
