using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    /// <summary>
    /// Shows the status of usages that wait for approval in bold.
    /// </summary>
    internal class PromoUsageReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPromoUsage>
    {
        public override void Configure()
        {
            WithProperty(usage => usage.Status)
                .HasFontStyleFormatter(usage => usage.Constants.PromoUsageStatuses.NeedApproval.Equals(usage.StatusId) ? FontStyle.Bold : (FontStyle?)null);
        }
    }
}
