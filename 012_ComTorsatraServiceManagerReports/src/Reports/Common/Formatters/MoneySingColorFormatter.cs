/*
 * Colors a Money value by comparing it with Money.ZERO through Money's operators: above gives
 * UserColors.GreenColor, below gives RedColor, and equal gives null. The override ignores the
 * report context and calls the static Format.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters
{
    internal class MoneySingColorFormatter : ColorPropertyFormatter<Money>
    {
        public override System.Drawing.Color? Format(Money value, BLReportBase context) => Format(value);

        public static System.Drawing.Color? Format(Money value)
        {
            if (value > Money.ZERO)
            {
                return UserColors.GreenColor;
            }

            if (value < Money.ZERO)
            {
                return UserColors.RedColor;
            }

            return null;
        }
    }
}
