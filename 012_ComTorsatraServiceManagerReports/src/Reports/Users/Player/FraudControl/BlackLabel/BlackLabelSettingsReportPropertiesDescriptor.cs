/*
 * Sets up the CheckBlackLabel property so that it is shown as HTML text rather than as a raw
 * boolean.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BlackLabel
{
    internal class BlackLabelSettingsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLBlackLableSettings>
    {
        public override void Configure()
        {
            WithProperty(blackLabelSettings => blackLabelSettings.CheckBlackLabel)
                .HasValueFormatter<string>(FormatCheckBlackLabel)
                .AsHtml();
        }

        /// <summary>
        /// For true, the result is "Check for Black Label is &lt;b&gt;Enabled&lt;/b&gt;&lt;br&gt;"
        /// followed by the gray description line; for false it reads Disabled.
        /// </summary>
        private static string FormatCheckBlackLabel(bool checkBlackLabel)
        {
            return "Check for Black Label is " + string.Format("<b>{0}</b>", checkBlackLabel ? "Enabled" : "Disabled") + "<br>" +
                   string.Format("<color=gray>{0}</color>", "   Forbids login and registration on device with \"Black Label\"");
        }
    }
}
