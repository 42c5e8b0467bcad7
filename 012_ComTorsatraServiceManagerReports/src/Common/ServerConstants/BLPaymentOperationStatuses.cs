/*
 * Stores five payment operation status identifiers that, unlike the constructor-based classes,
 * arrive as plain integers through Init. Until Init is called, each property holds the default
 * value of BLBaseGUID. Calling Init again replaces all five values.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPaymentOperationStatuses
    {
        private BLBaseGUID started;
        private BLBaseGUID pending;
        private BLBaseGUID approved;
        private BLBaseGUID locked;
        private BLBaseGUID failed;

        /// <summary>
        /// Each int becomes the second BLBaseGUID argument, with 0 as the first. Because the
        /// setters are private, only Init can change the values.
        /// </summary>
        public void Init(int startedId, int pendingId, int approvedId, int lockedId, int failedId)
        {
            Started = new BLBaseGUID(0, startedId);
            Pending = new BLBaseGUID(0, pendingId);
            Approved = new BLBaseGUID(0, approvedId);
            Locked = new BLBaseGUID(0, lockedId);
            Failed = new BLBaseGUID(0, failedId);
        }

        public BLBaseGUID Started { get => started; private set => started = value; }
        public BLBaseGUID Pending { get => pending; private set => pending = value; }
        public BLBaseGUID Approved { get => approved; private set => approved = value; }
        public BLBaseGUID Locked { get => locked; private set => locked = value; }
        public BLBaseGUID Failed { get => failed; private set => failed = value; }
    }
}
