/*
 * Configures how a joining request row's Processed value is rendered, joining its date, initiator
 * type and login into one text.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.JoiningRequests
{
    internal class JoiningRequestReportReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<JoiningRequestReport>
    {
        public override void Configure()
        {
            // Processed is shown with when and by whom the request was decided.
            WithProperty(joiningRequestReport => joiningRequestReport.Processed)
                .HasValueFormatter(FormatProcessedValue);
        }

        private static string FormatProcessedValue(InitiatorTypeLastChangeReportDateValue reportValue)
        {
            // The g format gives short date and short time, followed by "by", the initiator type
            // and the login.
            return $"{reportValue.Value:g} by {reportValue.Type} {reportValue.InitiatorLogin}";
        }
    }
}
