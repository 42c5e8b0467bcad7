/*
 * Reports the number of entries used for the paytable and keeps the parts that explain it. The
 * descriptor always begins with a fixed heading line. It then lists either series and carried-over
 * entries or simply registered entries, depending on the payout mode and whether any entries were
 * carried over.
 */
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base.Property;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    internal class TotalEntriesDetails : ReportValue<int>
    {
        public bool CashByPlace { get; }
        public int Registered { get; }
        public int Series { get; }
        public int Additional { get; }

        public TotalEntriesDetails(int total, bool cashByPlace, int registered, int series, int additional) : base(total)
        {
            CashByPlace = cashByPlace;
            Registered = registered;
            Series = series;
            Additional = additional;
        }
    }

    internal class TotalEntriesDetailsReportPropertyDescriptor : ReportPropertyDescriptor<TotalEntriesDetails>
    {
        public TotalEntriesDetailsReportPropertyDescriptor()
        {
            HasValueDescriptionFormatter(FormatDescription);
        }

        private static string FormatDescription(TotalEntriesDetails details)
        {
            var builder = new StringBuilder();
            builder.AppendLine("Total number of entries used to calculate paytable. Includes:");

            // The split needs both conditions: CashByPlace true, Series 40 and Additional 10 print
            // "+40 new registrations" and "+10 moved from prev stages", while Additional 0 falls
            // back to "+N registered entries" using Registered.
            if (details.CashByPlace && details.Additional > 0)
            {
                builder.AppendLine($"+{details.Series} new registrations");
                builder.Append($"+{details.Additional} moved from prev stages");
            }
            else
            {
                builder.Append($"+{details.Registered} registered entries");
            }

            return builder.ToString();
        }
    }
}
