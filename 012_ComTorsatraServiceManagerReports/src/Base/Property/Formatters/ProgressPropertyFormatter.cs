/*
 * Lets subclasses compute a ProgressValue from the value alone: the report-aware Format ignores
 * its context and calls the one-argument abstract Format.
 */
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

internal abstract class ProgressPropertyFormatter<T> : ValuePropertyFormatter<T, BLReportBase, ProgressValue>
{
    protected abstract ProgressValue Format(T value);

    public override ProgressValue Format(T value, BLReportBase context)
    {
        return Format(value);
    }
}
