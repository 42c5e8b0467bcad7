/*
 * Carries a money value with an optional list of text lines, which the descriptor joins into the
 * value's description.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    internal class MoneyDetails : ReportValue<Money>
    {
        public IReadOnlyList<string> Details { get; }

        public MoneyDetails(Money value, IReadOnlyList<string> details) : base(value)
        {
            Details = details;
        }
    }

    internal class MoneyDetailsReportPropertyDescriptor : ReportPropertyDescriptor<MoneyDetails>
    {
        public MoneyDetailsReportPropertyDescriptor()
        {
            HasValueDescriptionFormatter(FormatDescription);
        }

        private static string FormatDescription(MoneyDetails moneyDetails)
        {
            // A null list gives no description at all, whereas an empty list reaches the join
            // below and gives an empty string.
            if (moneyDetails.Details == null)
            {
                return null;
            }
            // Lines are joined with CRLF, so ["a", "b"] becomes "a", a line break, then "b".
            return string.Join("\r\n", moneyDetails.Details);
        }
    }

}
