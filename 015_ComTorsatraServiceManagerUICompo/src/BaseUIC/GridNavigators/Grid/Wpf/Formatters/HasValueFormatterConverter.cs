/*
 * Base for converters that only answer whether a property formatter produced anything: true for a
 * non-null value, or for a nullable struct that has a value.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public abstract class HasValueFormatterConverter<T> : BaseFormatterConverter<T>
    {
        protected override object Convert(T formattedValue)
        {
            return formattedValue != null;
        }
    }
}
