/*
 * Object-level counterpart of HasValueFormatterConverter: true when the object formatter's output
 * is not null.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class HasValueObjectFormatterConverter<T> : BaseObjectFormatterConverter<T>
    {
        protected override object Convert(T formattedValue)
        {
            return formattedValue != null;
        }
    }
}
