/*
 * Describes the affiliate percents report. GET_W_MASTER_PERCENT loads BLAffPercents items held in
 * a BLAffPercentsList, under a BLEmptyFilter with VisibleFilter off. Editing goes through a single
 * action, ChangeAffiliatePercentsForAffiliateAction, which is also the default action type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
    public class AffPercentsDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Affiliate percents";
        public override Type ListType => typeof(BLAffPercentsList);
        public override bool VisibleFilter => false;
        /// <summary>
        /// This is the only descriptor in this group that turns FullReloadByChangedObjects on.
        /// ListType, on the line above, is also overridden only here.
        /// </summary>
        public override bool FullReloadByChangedObjects => true;
        public override MethodId LoadingMethodId => MethodIdCM.GET_W_MASTER_PERCENT;
        public override Type TargetObjectType => typeof(BLAffPercents);
        public override Type FilterReportType => typeof(BLEmptyFilter);
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate percents (Affiliate Explorer)");

        /// <summary>
        /// Each read builds a new one-element array, so changes to a returned array are not kept
        /// between reads.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new ChangeAffiliatePercentsForAffiliateAction()
            };

        public override Type DefaultActionType => typeof(ChangeAffiliatePercentsForAffiliateAction);
    }
}
