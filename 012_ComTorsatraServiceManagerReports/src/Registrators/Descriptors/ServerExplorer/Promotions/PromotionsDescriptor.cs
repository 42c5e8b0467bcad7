/*
 * Describes the promotions list report, loaded by GET_PROMOTIONS_LIST into BLPromotionsListItem
 * rows with a BLPromotionsListFilter. It has four actions, and the first of them,
 * EditPromotionAction, is the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Schedule;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
    public class PromotionsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Promotions list";
        public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_LIST;
        public override Type TargetObjectType => typeof(BLPromotionsListItem);
        public override Type FilterReportType => typeof(BLPromotionsListFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Promotions list");
        
        /// <summary>
        /// Unlike the other multi-action lists in this folder, this one has no ActionSeparator
        /// entry. Its PermissionsInfo name also lacks the Server Explorer suffix that several
        /// siblings carry.
        /// </summary>
        public override IList <ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new EditPromotionAction(),
            new PromotionPayoutDetailsAction(),
            new ActivatePromotionAction(),
            new ClosePromotionAction(),
        };

        public override Type DefaultActionType => typeof(EditPromotionAction);
    }
}
