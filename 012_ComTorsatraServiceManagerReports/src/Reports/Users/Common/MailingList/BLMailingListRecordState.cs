using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList {
    /// <summary>
    /// Selection state of one mailing-list record as the server returns it after a change.
    /// </summary>
    internal class BLMailingListRecordState {
        public BLMailingListRecordState(TMailingListRecordState transport, IServer server) {
            Guid = TLConverterBase.GetBaseGUID(transport.guid);
            Selection = transport.selection;
        }

        public BLBaseGUID Guid { get; }
        public bool Selection { get; }
    }
}
