/*
 * Formatter contracts that turn an opaque context object into a result; value formatters also take
 * the value itself and have a separate FormatNull entry that receives only the context.
 */
namespace Com.Torsatra.ServiceManager.BaseUI.Formatters
{
    public interface IObjectFormatter<T>
    {
        T Format(object context);
    }

    public interface IOrderedCategoryTextPropertyFormatter
    {
        string Format(object context);
    }

    public interface ITextPropertyFormatter
    {
        string Format(object context);
    }

    public interface IValuePropertyFormatter<out T>
    {
        T Format(object value, object context);

        T FormatNull(object context);
    }
}
