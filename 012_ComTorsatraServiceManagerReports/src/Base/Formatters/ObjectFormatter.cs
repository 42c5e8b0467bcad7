/*
 * Bridges typed formatters to the untyped IObjectFormatter interface by casting the incoming
 * object to TReport before the typed Format runs.
 */
using Com.Torsatra.ServiceManager.BaseUI.Formatters;

namespace Com.Torsatra.ServiceManager.Reports.Base.Formatters
{
    internal abstract class ObjectFormatter<TReport, TFormat> : IObjectFormatter<TFormat>
    {
        public abstract TFormat Format(TReport context);

        TFormat IObjectFormatter<TFormat>.Format(object context)
        {
            return Format((TReport)context);
        }
    }
}
