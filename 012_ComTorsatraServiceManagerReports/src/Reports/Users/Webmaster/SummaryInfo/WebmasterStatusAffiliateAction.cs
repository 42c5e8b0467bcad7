/*
 * The single-selection base for lock and unlock. It compares the selected affiliate's status with
 * the cached session constants and sends a status change for that object alone.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    abstract class WebmasterStatusAffiliateAction : SingleSelectionAction
    {
        private readonly bool lockWebmaster;

        protected WebmasterStatusAffiliateAction(bool lockWebmaster)
        {
            this.lockWebmaster = lockWebmaster;
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            var statuses = SessionDataCache.Instance[selectedObject.Server].Constants.WebmasterStatuses;
            // Lock (true) needs an Active row and unlock needs a Locked one; with any other status
            // the action stays disabled.
            var needStatus = lockWebmaster ? statuses.Active : statuses.Locked;
            return ((BLWebmasterSummaryInfo)selectedObject).Status.Selected.Equals(needStatus);
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The object is wrapped in an array because the shared logic takes a list.
            new WebmasterStatusActionLogic().Call(new[] { selectedObject }, selectedObject.Server, lockWebmaster);
        }
    }
}
