/*
 * Builds a value formatter out of delegates instead of a subclass. Each constructor sets one mix
 * of a value delegate and a null result and leaves the other fields null. Format tries the
 * value-and-report delegate first, then the value-only delegate, then the report-only one.
 * FormatNull prefers a report-based null delegate, then a fixed null value, and finally the base
 * default.
 */
using System;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

internal class DelegateValuePropertyFormatter<TValue, TReport, TFormat> :
    ValuePropertyFormatter<TValue, TReport, TFormat>
    where TReport : BLReportBase
{
    private readonly Func<TValue, TFormat> formatter;
    private readonly Func<TValue, TReport, TFormat> formatterWithValueAndContext;
    private readonly Func<TReport, TFormat> formatterWithContext;

    private readonly TFormat nullValue;
    private readonly Func<TReport, TFormat> nullFormatterWithContext;

    public DelegateValuePropertyFormatter(TFormat nullValue)
    {
        this.nullValue = nullValue;
    }

    public DelegateValuePropertyFormatter(Func<TValue, TFormat> formatter, TFormat nullValue)
    {
        this.formatter = formatter;
        this.nullValue = nullValue;
    }

    public DelegateValuePropertyFormatter(Func<TValue, TReport, TFormat> formatterWithValueAndContext,
        Func<TReport, TFormat> nullFormatterWithContext)
    {
        this.formatterWithValueAndContext = formatterWithValueAndContext;
        this.nullFormatterWithContext = nullFormatterWithContext;
    }
        
    public DelegateValuePropertyFormatter(Func<TValue, TReport, TFormat> formatterWithValueAndContext,
        TFormat nullValue)
    {
        this.formatterWithValueAndContext = formatterWithValueAndContext;
        this.nullValue = nullValue;
    }

    public DelegateValuePropertyFormatter(Func<TReport, TFormat> formatterWithContext,
        Func<TReport, TFormat> nullFormatterWithContext)
    {
        this.formatterWithContext = formatterWithContext;
        this.nullFormatterWithContext = nullFormatterWithContext;
    }

    public override TFormat Format(TValue value, TReport context)
    {
        if (formatterWithValueAndContext != null)
        {
            return formatterWithValueAndContext.Invoke(value, context);
        }

        if (formatter != null)
        {
            return formatter.Invoke(value);
        }

        if (formatterWithContext != null)
        {
            return formatterWithContext.Invoke(context);
        }

        // Reached only through the constructor that takes just a null value, because it sets no
        // value delegate; formatting a non-null value with such an instance throws.
        throw new TorsatraException("Unsupported behaviour");
    }

    public override TFormat FormatNull(TReport context)
    {
        if (nullFormatterWithContext != null)
        {
            return nullFormatterWithContext.Invoke(context);
        }

        // A stored nullValue equal to null counts as unset, so it falls through to
        // base.FormatNull, which returns default(TFormat). For example, a Color? nullValue of null
        // ends up as null from the base.
        if (!Equals(this.nullValue, null))
        {
            return this.nullValue;
        }

        return base.FormatNull(context);
    }
}
