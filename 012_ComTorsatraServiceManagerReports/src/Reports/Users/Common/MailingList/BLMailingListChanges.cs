/*
 * Holds new selection states of mailing-list records, keyed by record id, together with the id of
 * the query they belong to. CreateTransport turns them into a TMailingListChanges carrying that
 * query id and one record state per entry.
 */
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList {
    /// <summary>
    /// New selection states of mailing-list records, sent for the query the records came from.
    /// </summary>
    internal class BLMailingListChanges : ITransportable<TMailingListChanges> {
        /// <summary>
        /// Dictionary keys are unique, so each record appears at most once in the transport.
        /// </summary>
        private readonly IDictionary<BLBaseGUID, bool> changedObjects;
        private readonly string queryId;

        public BLMailingListChanges(IDictionary<BLBaseGUID, bool> changedObjects, string queryId) {
            this.changedObjects = changedObjects;
            this.queryId = queryId;
        }

        /// <summary>
        /// Covers a single record by wrapping it in a one-entry dictionary.
        /// </summary>
        public BLMailingListChanges(BLBaseGUID id, bool state, string queryId)
            : this(new Dictionary<BLBaseGUID, bool> { { id, state } }, queryId) {
        }

        public TMailingListChanges CreateTransport() {
            // The records follow the dictionary's enumeration order, and each key is converted
            // with PrepareGuid; an empty dictionary gives an empty array.
            return new TMailingListChanges {
                queryId = queryId,
                records = changedObjects
                    .Select(change => new TMailingListRecordState {
                        guid = TLConverter.PrepareGuid(change.Key),
                        selection = change.Value
                    })
                    .ToArray()
            };
        }
    }
}
