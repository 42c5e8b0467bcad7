/*
 * Sets how BLTransferLimits values appear in reports. Enabled shows as "Enabled" or "Disabled" and
 * is grayed when false. SameWalletOnly shows as "Same wallet only" or "Not limited", using the
 * same texts as the editing form.
 */
using System.Drawing;

using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits
{
    internal class TransferLimitsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLTransferLimits>
    {
        public override void Configure()
        {
            WithProperty(limits => limits.Enabled)
                .HasValueFormatter<string>(enabled => enabled ? "Enabled" : "Disabled", null)
                .HasColorFormatter(enabled => !enabled ? (Color?)UserColors.GrayColor : null, null);

            WithProperty(limits => limits.SameWalletOnly)
                .HasValueFormatter<string>(sameWalletOnly => sameWalletOnly ? "Same wallet only" : "Not limited", null);
        }
    }
}
