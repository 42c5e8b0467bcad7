/*
 * Tells the report grid how to show an AddressWithVerification value. The constructor registers
 * three formatters. The cell text is the plain address. The description is the address followed,
 * after a CRLF line break, by "Address verified" or "Address not verified". The icon is the
 * verified or not-verified resource image, chosen by the IsVerified flag.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common
{
    internal class AddressWithVerificationPropertyDescriptor :
           ReportPropertyDescriptor<AddressWithVerification>
    {
        public AddressWithVerificationPropertyDescriptor()
        {
            HasValueFormatter(Format);
            HasValueDescriptionFormatter(FormatDescription);
            HasIconFormatter(FormatIcon);
        }

        private static string Format(AddressWithVerification value)
        {
            return value.Address;
        }

        private static string FormatDescription(AddressWithVerification value)
        {
            var verification = value.IsVerified ? "Address verified" : "Address not verified";

            return $"{value.Address}\r\n{verification}";
        }

        private static Image FormatIcon(AddressWithVerification value)
        {
            return value.IsVerified ? Resources.AddressVerified : Resources.AddressNotVerified;
        }
    }
}
