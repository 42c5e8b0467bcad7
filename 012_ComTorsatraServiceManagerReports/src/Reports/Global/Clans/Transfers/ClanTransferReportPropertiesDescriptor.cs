/*
 * Configures how the clan transfer report shows its Created and Processed columns. Both columns go
 * through one formatter that turns a last-change value into text.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers
{
    internal class ClanTransferReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<ClanTransferReport>
    {
        public override void Configure()
        {
            WithProperty(clanTransferReport => clanTransferReport.Created)
                .HasValueFormatter(FormatReportLastChangeValue);

            WithProperty(clanTransferReport => clanTransferReport.Processed)
                .HasValueFormatter(FormatReportLastChangeValue);
        }

        /// <summary>
        /// Joins the value, its initiator type and the login into one string, e.g. "&lt;date in g
        /// format&gt; by &lt;type&gt; &lt;login&gt;". The date part uses the "g" format specifier.
        /// </summary>
        private static string FormatReportLastChangeValue(InitiatorTypeLastChangeReportDateValue reportValue)
        {
            return $"{reportValue.Value:g} by {reportValue.Type} {reportValue.InitiatorLogin}";
        }
    }
}
