/*
 * The base for the multi-selection lock and unlock actions. The flag sets the status a row needs
 * in order to be acted on: Active for lock and Locked for unlock.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    abstract class WebmasterStatusAction : MultiSelectionReportAction
    {
        private readonly bool lockWebmaster;

        protected WebmasterStatusAction(bool lockWebmaster)
        {
            this.lockWebmaster = lockWebmaster;
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // The action is enabled once at least one selected row has the needed status.
            return GetActiveAffiliates(selectedObjects).Any();
        }

        private IEnumerable<BLBase> GetActiveAffiliates(IEnumerable<BLBase> affiliates)
        {
            // The server of the first element is used for the whole selection; First throws on an
            // empty sequence.
            IServer server = affiliates.First().Server;
            var statuses = SessionDataCache.Instance[server].Constants.WebmasterStatuses;
            var needStatus = lockWebmaster ? statuses.Active : statuses.Locked;
            return affiliates.Cast<BLWebmasterSummaryInfo>().Where(affiliate => affiliate.Status.Selected.Equals(needStatus));
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Only the qualifying rows are sent. For example, locking three rows when one is
            // already Locked sends two GUIDs.
            var activeAffiliates = GetActiveAffiliates(selectedObjects).ToList();
            new WebmasterStatusActionLogic().Call(activeAffiliates, server, lockWebmaster);
        }
    }
}
