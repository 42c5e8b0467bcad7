/*
 * Abstract base for formatters that turn a value into an Image, with the report type fixed to
 * BLReportBase.
 */
using System.Drawing;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

internal abstract class IconPropertyFormatter<T> : ValuePropertyFormatter<T, BLReportBase, Image>
{
}
