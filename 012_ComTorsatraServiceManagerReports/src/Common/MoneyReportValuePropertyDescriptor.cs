/*
 * Formats money report values, for both the displayed value and its description, with the report's
 * server format provider.
 */
namespace Com.Torsatra.ServiceManager.Reports.Common
{
    using BizLogic;
    using Base;
    using Base.Property;

    internal class MoneyReportValuePropertyDescriptor : ReportPropertyDescriptor<MoneyReportValue>
    {
        public MoneyReportValuePropertyDescriptor()
        {
            HasValueFormatter<string>(Format);
            HasValueDescriptionFormatter(Format);
        }

        private static string Format(MoneyReportValue reportValue, BLReportBase context)
        {
            // Comparing with ZERO skips the wallet check, so zero and negative amounts in any
            // wallet show a dash.
            if (reportValue.Value <= Money.ZERO)
            {
                return "-";
            }

            return reportValue.Value.ToString(context.ServerFormatProvider);
        }
    }
}
