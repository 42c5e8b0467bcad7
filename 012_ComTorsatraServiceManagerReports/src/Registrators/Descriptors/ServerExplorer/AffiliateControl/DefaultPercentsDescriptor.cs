/*
 * Describes the default affiliate percents view. GET_W_MASTER_PERCENT loads
 * BLDefaultAffiliatePercents with no filter, the list is flagged for full reload when objects
 * change, and its single action changes the percents.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.CommManagers;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AffiliateControl
{
    public class DefaultPercentsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Default percents";

        /// <summary>
        /// Names BLDefaultPercentsList as the list type, alongside the per-item
        /// BLDefaultAffiliatePercents.
        /// </summary>
        public override Type ListType => typeof(BLDefaultPercentsList);

        /// <summary>
        /// No filter panel is shown, which matches the empty filter type further down.
        /// </summary>
        public override bool VisibleFilter => false;

        /// <summary>
        /// This is the only descriptor shown that overrides this flag, and it sets it to true.
        /// </summary>
        public override bool FullReloadByChangedObjects => true;

        public override MethodId LoadingMethodId => MethodIdCM.GET_W_MASTER_PERCENT;

        public override Type TargetObjectType => typeof(BLDefaultAffiliatePercents);

        public override Type FilterReportType => typeof(Com.Torsatra.ServiceManager.BizLogic.BLEmptyFilter);

        public override ReportsBase.Permissions.PermissionsInfo PermissionsInfo => new ReportsBase.Permissions.PermissionsInfo("Affiliate default percents");
        /// <summary>
        /// The tree has one action, which is also the default; each read creates a new array and
        /// instance.
        /// </summary>
        public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new ChangeDefaultAffiliatePercentsAction()
        };

        public override Type DefaultActionType => typeof(ChangeDefaultAffiliatePercentsAction);
    }
}
