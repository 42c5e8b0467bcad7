/*
 * Object-level counterpart of FormatterConverter: null formatter output stays null, and anything
 * else passes through ConvertValue, unchanged unless overridden.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class ObjectFormatterConverter<T> : BaseObjectFormatterConverter<T>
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
