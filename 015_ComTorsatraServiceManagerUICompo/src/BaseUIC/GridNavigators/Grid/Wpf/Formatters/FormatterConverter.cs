/*
 * Base for converters that turn a property formatter's output into a WPF value. Null output stays
 * null, and anything else goes through ConvertValue, which returns it unchanged unless a subclass
 * overrides it.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public abstract class FormatterConverter<T> : BaseFormatterConverter<T>
    {
        protected override object Convert(T formattedValue)
        {
            if (formattedValue == null)
                return null;

            return ConvertValue(formattedValue);
        }

        protected virtual object ConvertValue(T value)
        {
            return value;
        }
    }
}
