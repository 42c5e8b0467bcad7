/*
 * Configures how attached-document rows are drawn. Two boolean columns each map to a pair of
 * resource icons, and the status column gets a font style chosen per row. Configure registers all
 * three formatters through the base descriptor's fluent WithProperty calls.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    /// <summary>
    /// Shows the player's SSN and address verification as icons, and documents waiting for
    /// approval in bold.
    /// </summary>
    internal class AttachedDocumentReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<AttachedDocumentReport>
    {
        public override void Configure()
        {
            WithProperty(document => document.SsnVerified)
                .HasIconFormatter(verified => verified ? Resources.SsnVerified : Resources.SsnNotVerified);
            WithProperty(document => document.AddressVerified)
                .HasIconFormatter(verified => verified ? Resources.AddressVerified : Resources.AddressNotVerified);
            // This formatter is given the row and reads its Status. Any status other than Waiting
            // returns a null FontStyle, which applies no special style.
            WithProperty(document => document.Status)
                .HasFontStyleFormatter(document => document.Status == DocumentStatus.Waiting ? FontStyle.Bold : (FontStyle?)null);
        }
    }
}
