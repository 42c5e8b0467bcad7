/*
 * Report property descriptor for GUID values that registers a formatter on construction. Each
 * value is shown through BLHelper.GuidToShortString, and null values are passed on to it too.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    internal class GuidPropertyDescriptor:ReportPropertyDescriptor<BLBaseGUID>
    {
        public GuidPropertyDescriptor()
        {
            HasValueFormatter(Format);
        }

        private static string? Format(BLBaseGUID? value)
        {
            return BLHelper.GuidToShortString(value);
        }
    }
}
