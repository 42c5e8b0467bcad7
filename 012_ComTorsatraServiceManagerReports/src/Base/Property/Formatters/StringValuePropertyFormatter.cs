/*
 * Abstract base for formatters that render a value as a string, with the report type fixed to
 * BLReportBase.
 */
namespace Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

internal abstract class StringValuePropertyFormatter<T> : ValuePropertyFormatter<T, BLReportBase, string>
{
}
