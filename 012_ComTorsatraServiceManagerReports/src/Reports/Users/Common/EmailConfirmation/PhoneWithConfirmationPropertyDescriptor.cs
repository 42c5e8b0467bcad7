/*
 * Formats a PhoneWithConfirmation in a report: the cell gets the bare phone, while the description
 * and icon add the confirmation state when it is known. The constructor registers these three
 * formatters with the base descriptor.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.EmailConfirmation
{
    /// <summary>
    /// The cell shows the bare phone; the description and icon add the confirmation when it is
    /// known.
    /// </summary>
    internal class PhoneWithConfirmationPropertyDescriptor : ReportPropertyDescriptor<PhoneWithConfirmation>
    {
        public PhoneWithConfirmationPropertyDescriptor()
        {
            HasValueFormatter(Format);
            HasValueDescriptionFormatter(FormatDescription);
            HasIconFormatter(FormatIcon);
        }

        private static string Format(PhoneWithConfirmation value) => value.Phone;

        /// <summary>
        /// A null confirmation gives the bare phone with no second line.
        /// </summary>
        private static string FormatDescription(PhoneWithConfirmation value)
        {
            if (value.IsConfirmed == null)
            {
                return value.Phone;
            }

            var confirmation = value.IsConfirmed.Value ? "Phone confirmed" : "Phone not confirmed";
            // An unconfirmed phone gives "<phone>\r\nPhone not confirmed", placing the state on a
            // second line.
            return $"{value.Phone}\r\n{confirmation}";
        }

        private static Image FormatIcon(PhoneWithConfirmation value)
        {
            if (value.IsConfirmed == null)
            {
                // No icon when the confirmation is unknown.
                return null;
            }

            return value.IsConfirmed.Value ? Resources.PhoneConfirmed : Resources.PhoneNotConfirmed;
        }
    }
}
