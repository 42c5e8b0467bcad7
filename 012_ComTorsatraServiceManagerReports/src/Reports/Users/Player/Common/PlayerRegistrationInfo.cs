/*
 * Pairs an SSN with its verification flag and tells the report how to show it. The descriptor
 * registers three formatters in its constructor: the cell text, a description that adds a
 * verification line, and an icon chosen by the flag.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common
{
    /// <summary>
    /// Immutable value; the descriptor below reads both properties.
    /// </summary>
    public class SsnWithVerification
    {
        public SsnWithVerification(string ssn, bool isVerified)
        {
            Ssn = ssn;
            IsVerified = isVerified;
        }

        public string Ssn { get; }
        public bool IsVerified { get; }
    }

    internal class SsnWithVerificationPropertyDescriptor : ReportPropertyDescriptor<SsnWithVerification>
    {
        public SsnWithVerificationPropertyDescriptor()
        {
            // The formatters must be registered here in the constructor, before the descriptor is
            // used to show a value.
            HasValueFormatter(Format);
            HasValueDescriptionFormatter(FormatDescription);
            HasIconFormatter(FormatIcon);
        }

        private static string Format(SsnWithVerification value) => value.Ssn;
        private static string FormatDescription(SsnWithVerification value)
        {
            var verificationText = value.IsVerified ? "SSN verified" : "SSN not verified";
            // For Ssn "A1" and IsVerified false the text is "A1\r\nSSN not verified".
            return value.Ssn + "\r\n" + verificationText;
        }

        private static System.Drawing.Image FormatIcon(SsnWithVerification value)
        {
            // The icon depends only on the flag, not on the SSN text.
            return value.IsVerified
                ? Resources.SsnVerified
                : Resources.SsnNotVerified;
        }
    }
}
