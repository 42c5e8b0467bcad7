/*
 * Approve and decline share one flow for clan joining requests. Of the selected rows, only those
 * whose status equals the server's pending status count. CheckState enables the action when at
 * least one such row exists. Execute collects the base ids of those rows and hands them to the
 * subclass's Send, which picks the repository call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.JoiningRequests
{
    /// <summary>
    /// Approves or declines the selected joining requests; only the pending ones are sent.
    /// </summary>
    internal abstract class ApproveDeclineRequestAction : MultiSelectionReportAction
    {
        protected override string Permission => "Manage clan joining requests";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return GetPending(selectedObjects).Any();
        }

        /// <summary>
        /// With async void, the caller gets control back at the await and the send completes later;
        /// the caller cannot wait for it.
        /// </summary>
        protected override async void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var requestIds = GetPending(selectedObjects).Select(request => request.Guid.GetBase()).ToList();
            await Send(new ClansRepository(server), requestIds);
        }

        protected abstract Task<AsyncCallEventArgs> Send(ClansRepository repository, ICollection<BLBaseGUID> requestIds);

        private static IEnumerable<JoiningRequestReport> GetPending(ICollection<BLBase> objects)
        {
            // The pending id is read from the session cache of the first object's server, so every
            // selected row is taken to belong to that server. An empty selection makes First
            // throw, and a row that is not a JoiningRequestReport makes Cast fail once it is
            // enumerated.
            var pending = SessionDataCache.Instance[objects.First().Server].Constants.ClanJoiningRequestStatuses.Pending;
            return objects.Cast<JoiningRequestReport>().Where(request => pending.Equals(request.StatusId));
        }
    }

    internal class ApproveRequestAction : ApproveDeclineRequestAction
    {
        public override string GetCaption() => "Approve";

        protected override Task<AsyncCallEventArgs> Send(ClansRepository repository, ICollection<BLBaseGUID> requestIds)
            => repository.ApproveJoiningRequests(requestIds);
    }

    internal class DeclineRequestAction : ApproveDeclineRequestAction
    {
        public override string GetCaption() => "Decline";

        protected override Task<AsyncCallEventArgs> Send(ClansRepository repository, ICollection<BLBaseGUID> requestIds)
            => repository.DeclineJoiningRequests(requestIds);
    }
}
