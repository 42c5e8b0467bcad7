/*
 * Typed base behind the untyped IValuePropertyFormatter interface. The explicit interface methods
 * cast the object value and context to TValue and TReport before calling the typed overloads, so a
 * mismatched argument throws at the cast. FormatNull returns default unless a subclass overrides
 * it, and subclasses can convert times through the shared TimeZoneManager instance.
 */
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

internal abstract class ValuePropertyFormatter<TValue, TReport, TFormat> : IValuePropertyFormatter<TFormat> where TReport : BLReportBase
{
    public abstract TFormat Format(TValue value, TReport context);

    TFormat IValuePropertyFormatter<TFormat>.Format(object value, object context) =>
        Format((TValue)value, (TReport)context);

    TFormat IValuePropertyFormatter<TFormat>.FormatNull(object context) => FormatNull((TReport)context);

    public virtual TFormat FormatNull(TReport context) => default;

    protected static TimeZoneManager TimeZoneManager => TimeZoneManager.Instance;

    protected static System.DateTime GetLocalDateTime(System.DateTime dateTime) =>
        TimeZoneManager.GetLocal(dateTime);
}
