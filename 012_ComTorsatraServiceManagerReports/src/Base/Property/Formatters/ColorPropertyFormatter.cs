/*
 * Abstract base for formatters that turn a value into an optional Color, with the report type
 * fixed to BLReportBase.
 */
using System.Drawing;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;

internal abstract class ColorPropertyFormatter<T> : ValuePropertyFormatter<T, BLReportBase, Color?>
{
}
