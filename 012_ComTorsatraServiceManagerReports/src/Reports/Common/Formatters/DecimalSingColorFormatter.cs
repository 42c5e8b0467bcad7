/*
 * Colors a decimal by its sign: greater than zero gives UserColors.GreenColor, less than zero
 * gives RedColor, and zero gives null. The override ignores the report context and calls the
 * static Format.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters
{
    internal class DecimalSingColorFormatter : ColorPropertyFormatter<decimal>
    {
        public override System.Drawing.Color? Format(decimal value, BLReportBase context) => Format(value);

        public static System.Drawing.Color? Format(decimal value)
        {
            if (value > 0)
            {
                return UserColors.GreenColor;
            }

            if (value < 0)
            {
                return UserColors.RedColor;
            }

            return null;
        }
    }
}
