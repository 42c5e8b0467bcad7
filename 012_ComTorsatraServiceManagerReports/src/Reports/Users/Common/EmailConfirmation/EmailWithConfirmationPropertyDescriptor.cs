/*
 * Formats an EmailWithConfirmation in a report: the cell gets the bare email, while the
 * description and icon add the verification state when it is known. The constructor registers
 * these three formatters with the base descriptor.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.EmailConfirmation
{
    /// <summary>
    /// The cell shows the bare email; the description and icon add the confirmation when it is
    /// known.
    /// </summary>
    internal class EmailWithConfirmationPropertyDescriptor : ReportPropertyDescriptor<EmailWithConfirmation>
    {
        public EmailWithConfirmationPropertyDescriptor()
        {
            HasValueFormatter(Format);
            HasValueDescriptionFormatter(FormatDescription);
            HasIconFormatter(FormatIcon);
        }

        private static string Format(EmailWithConfirmation value) => value.Email;

        /// <summary>
        /// A null confirmation gives the bare email with no second line.
        /// </summary>
        private static string FormatDescription(EmailWithConfirmation value)
        {
            if (value.IsConfirmed == null)
            {
                return value.Email;
            }

            var confirmation = value.IsConfirmed.Value ? "Email verified" : "Email not verified";
            // A verified email gives "<email>\r\nEmail verified", placing the state on a second
            // line.
            return $"{value.Email}\r\n{confirmation}";
        }

        private static Image FormatIcon(EmailWithConfirmation value)
        {
            if (value.IsConfirmed == null)
            {
                // No icon when the confirmation is unknown.
                return null;
            }

            return value.IsConfirmed.Value ? Resources.EmailVerified : Resources.EmailNotVerified;
        }
    }
}
