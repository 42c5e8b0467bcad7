/*
 * Adapts a delegate to ObjectFormatter: Format hands the report object straight to the function
 * given at construction and returns its result.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Base.Formatters
{
    internal class DelegateObjectFormatter<TReport, TFormat> : ObjectFormatter<TReport, TFormat>
    {
        private readonly Func<TReport, TFormat> formatter;

        public DelegateObjectFormatter(Func<TReport, TFormat> formatter)
        {
            this.formatter = formatter;
        }

        public override TFormat Format(TReport context)
        {
            return formatter(context);
        }
    }
}
