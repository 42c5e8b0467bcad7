/*
 * Converts between a weakly typed collection and a list whose element type is fixed by the
 * subclass. Forward conversion produces a List of object, and back conversion casts every element
 * to T through an overridable hook.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Converters
{
    /// <summary>
    /// Converter for conversion between lists of objects an lists of specific type.
    /// </summary>
    public class ListOfObjectToGenericListConverter<T> : IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // A non-null value that is not an ICollection makes the cast throw. Null returns null.
            ICollection values = (ICollection)value;
            if (values == null)
            {
                return null;
            }

            // A new list is built, so the bound source collection is not handed on.
            return values.Cast<object>().ToList();
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            ICollection values = (ICollection)value;

            // The cast is lazy, so an element that is not a T throws only when ToList enumerates
            // on the next line. A null collection gives null.
            var result = CastEnumerable(values);
            return result?.ToList() as object;
        }

        /// <summary>
        /// Subclasses in this document only fix T. Overriding this hook changes how the elements
        /// become T.
        /// </summary>
        protected virtual IEnumerable<T> CastEnumerable(ICollection collection)
        {
            return collection?.Cast<T>();
        }
    }
}
