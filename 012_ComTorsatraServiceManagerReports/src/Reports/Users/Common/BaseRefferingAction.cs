/*
 * Base for actions that activate or deactivate a referral link on a selected revenue row. The flag
 * passed by the subclass picks the caption and decides which current status lets the action run.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
    using BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
    using ReportsBase;

    internal abstract class BaseRefferingAction :
        SingleSelectionAction
    {
        protected BaseRefferingAction(bool activateLink)
        {
            IsActivateLink = activateLink;
        }

        public override string GetCaption()
        {
            return IsActivateLink ? "Activate link" : "Deactivate link";
        }

        protected bool IsActivateLink { get; }

        protected override bool CheckState(BLBase selectedObject)
        {
            var revenueBase = (BLRevenueBase) selectedObject;
            BLReferredStatusType refRevenuesBase = SessionDataCache.Instance[revenueBase.Server].Constants.ReferredStatusType;
            // Activating is allowed only when the row's status is Disabled, and deactivating only
            // when it is Enabled, using the per-server ReferredStatusType constants; the cast
            // requires a BLRevenueBase row.
            return IsActivateLink
                       ? refRevenuesBase.Disabled.Equals(revenueBase.Status.Selected)
                       : refRevenuesBase.Enabled.Equals(revenueBase.Status.Selected);
        }
    }
}
