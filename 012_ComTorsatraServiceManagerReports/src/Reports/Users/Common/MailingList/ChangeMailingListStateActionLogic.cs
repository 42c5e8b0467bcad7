/*
 * Sends selection changes for mailing list records to the server without blocking, then copies the
 * selection states the server returns back onto the local list and refreshes the report. Each of
 * the three Call overloads first checks that the list still has a current query id. Each then
 * posts its change through SimplifiedServiceCall.AsyncCall, and every call completes in the same
 * handler, which updates the matching records and calls ApplyData.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;

using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList {
    internal class ChangeMailingListStateActionLogic {
        /// <summary>
        /// Shown by CheckQueryId when the list no longer has a current query id.
        /// </summary>
        private const string SELECTION_CANT_BE_CHANGED = "Selection can't be changed. Report is expired.";

        private readonly BLMailingListBase list;
        private readonly IServer server;
        private readonly IReportContext reportContext;
        /// <summary>
        /// The lock belongs to this instance, so it only keeps completions delivered to this same
        /// object from overlapping.
        /// </summary>
        private readonly object mutex = new object();

        public ChangeMailingListStateActionLogic(BLMailingListBase list, IReportContext reportContext, IServer server) {
            this.server = server;
            this.list = list;
            this.reportContext = reportContext;
        }

        /// <summary>
        /// A null CurrentQueryId shows the error and returns false, and the calling overload then
        /// sends nothing.
        /// </summary>
        private bool CheckQueryId() {
            if(list.CurrentQueryId == null) {
                MessageHelper.ShowErrorMessage(SELECTION_CANT_BE_CHANGED);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks the server to set every record of the current query to the same state, so no
        /// per-record data is sent.
        /// </summary>
        public void Call(bool selectedAll) {
            if(!CheckQueryId())
                return;

            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.CHANGE_WHOLE_MAILING_LIST_RECORD_STATE,
                server,
                new object[] { list.CurrentQueryId, selectedAll },
                ChangeMailingListRecordsCompleted
            );
        }

        public void Call(IDictionary<BLBaseGUID, bool> changedObjects) {
            // An empty batch returns before the query id check, so it neither calls the server nor
            // shows the error.
            if(changedObjects.Count == 0)
                return;

            if(!CheckQueryId())
                return;

            var wrapper = new BLMailingListChanges(changedObjects, list.CurrentQueryId);

            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.CHANGE_MAILING_LIST_RECORD_STATE,
                server,
                new object[] { wrapper.CreateTransport() },
                ChangeMailingListRecordsCompleted
            );
        }

        /// <summary>
        /// Wraps a single record and its new state in the same change transport that the batch
        /// overload uses.
        /// </summary>
        public void Call(BLBaseGUID id, bool state) {
            if(!CheckQueryId())
                return;

            var wrapper = new BLMailingListChanges(id, state, list.CurrentQueryId);

            SimplifiedServiceCall.AsyncCall(
                MethodIdCM.CHANGE_MAILING_LIST_RECORD_STATE,
                server,
                new object[] { wrapper.CreateTransport() },
                ChangeMailingListRecordsCompleted
            );
        }
        
        /// <summary>
        /// Runs for every call that finishes, whether or not the server answered with any data.
        /// </summary>
        private void ChangeMailingListRecordsCompleted(object sender, AsyncCallEventArgs eventArgs) {
            var objects = eventArgs.Objects;

            // A failed load, a null result or an empty result skips the update but still falls
            // through to ApplyData.
            if(eventArgs.IsLoaded && objects != null && objects.Count > 0) {
                var recordStates = Converters.ToGenericList<BLMailingListRecordState>(objects);

                lock(mutex) {
                    // Every item in the list must be a BLSelectableBase and have a unique Guid, or
                    // the cast or Add will throw.
                    var dic = new Dictionary<BLBaseGUID, BLSelectableBase>(list.Count);

                    foreach(var item in list) {
                        dic.Add(new BLBaseGUID(item.Guid), (BLSelectableBase) item);
                    }

                    foreach(var recordState in recordStates) {
                        // A state whose Guid is not in the local list is ignored.
                        if(dic.ContainsKey(recordState.Guid)) {
                            dic[recordState.Guid].Selection = recordState.Selection;
                        }
                    }
                }
            }

            // Refreshes the report in every case, so the view also redraws after a failed call.
            reportContext.ApplyData();
        }
    }
}
