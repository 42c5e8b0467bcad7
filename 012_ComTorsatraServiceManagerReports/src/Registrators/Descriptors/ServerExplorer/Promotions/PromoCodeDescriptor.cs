/*
 * Describes the promotional codes report, loaded by GET_PROMOTIONAL_CODES into BLPromoCodeListItem
 * rows with a BLPromoCodeFilter. Its action list is grouped, and its first entry,
 * OpenPromotionalCodeAction, is also the default action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusRates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Details;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
    public class PromoCodeDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Promotional codes";
        public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONAL_CODES;
        public override Type TargetObjectType => typeof(BLPromoCodeListItem);
        public override Type FilterReportType => typeof(BLPromoCodeFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Promotional codes (Server Explorer)");
        
        /// <summary>
        /// Separators split three groups: opening the code and its payout details, the activate and
        /// deactivate pair, and cloning. The array is rebuilt on every read, so changing one
        /// returned list never alters the next one.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new OpenPromotionalCodeAction(),
            new PromoCodePayoutDetailsAction(),
            
            new ActionSeparator(),
            
            new ActivatePromotionalCodeAction(),
            new DeactivatePromotionalCodeAction(),
            
            new ActionSeparator(),
            
            new ClonePromotionalCodeAction(),
        };

        public override Type DefaultActionType => typeof(OpenPromotionalCodeAction);
    }
}
