/*
 * Describes the affiliate promotional codes report. GET_PROMOTIONAL_CODES loads
 * BLPromoCodeListItemForAffiliate items under a BLPromoCodeForUserFilter. Its actions open,
 * activate or deactivate a code. New codes come from the explorer-level
 * CreatePromotionalCodeForAffiliateAction.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.PromotionalCodes;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer.PromotionalCodes
{
    public class PromoCodeForUserDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Promotional codes";
        public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONAL_CODES;
        public override Type TargetObjectType => typeof(BLPromoCodeListItemForAffiliate);
        public override Type FilterReportType => typeof(BLPromoCodeForUserFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate promotional codes (Affiliate Explorer)");

        /// <summary>
        /// An ActionSeparator divides the open action from the activate and deactivate pair. The
        /// separator is a real entry in the array, so it counts when indexing into the list: the
        /// four entries put activate at index 2.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new OpenAffiliatePromotionalCodeAction(),
                new ActionSeparator(),
                new ActivateAffiliatePromotionalCodeAction(),
                new DeactivateAffiliatePromotionalCodeAction()
            };

        /// <summary>
        /// Names the first action in the list above.
        /// </summary>
        public override Type DefaultActionType => typeof(OpenAffiliatePromotionalCodeAction);
    }
}
