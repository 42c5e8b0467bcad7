/*
 * Describes the affiliate promotion-usages report. Its getters give the title, the loading method
 * id, the row type and the filter type, the permission entry and the actions offered on a row.
 * Each value is fixed, so the descriptor keeps no state of its own.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer.PromotionalCodes;

public class PromoUsageForAffiliateDescriptor: ReportDescriptor, ITreeConfigReportItem
{
    public override string Title
    {
        get { return "Promotion usages"; }
    }

    public override MethodId LoadingMethodId
    {
        get { return MethodIdCM.GET_WEBMASTERS_PROMOTIONS_USAGES; }
    }

    public override Type TargetObjectType
    {
        get { return typeof(BLPromoUsage); }
    }

    public override Type FilterReportType
    {
        get { return typeof (BLPromotionsUsagesForAgentFilter); }
    }

    public override PermissionsInfo PermissionsInfo
    {
        // A new PermissionsInfo is built on every read. Its label differs from Title, so it does
        // not take its name from the report heading.
        get { return new PermissionsInfo("Affiliate's promotion usages (Affiliate Explorer)"); }
    }

    public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree
    {
        get
        {
            // A fresh array is built on each read, so changes a caller makes to one result do not
            // carry over to the next read. The bonus action carries its own permission label.
            return new ITreeConfigActionItem[]
                {
                    new OpenPromotionAction(),
                    new ViewPromoUsageBonusesAction("Affiliate's bonus rewards (Affiliate Explorer)"),
                };
        }
    }
}
