/*
 * Holds the active, locked, failed and pending agent status ids as BLBaseGUID values. The ids come
 * from plain integers passed to Init, not from a transport object. Until Init runs, every property
 * returns its field's default value, and each later call to Init replaces all four.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLAgentStatuses
    {
        private BLBaseGUID active;
        private BLBaseGUID locked;
        private BLBaseGUID failed;
        private BLBaseGUID pending;

        public void Init(int activeId, int lockedId, int failedId, int pendingId)
        {
            active = new BLBaseGUID(0, activeId);
            locked = new BLBaseGUID(0, lockedId);
            failed = new BLBaseGUID(0, failedId);
            pending = new BLBaseGUID(0, pendingId);
        }

        public BLBaseGUID Active => active;

        public BLBaseGUID Locked => locked;

        public BLBaseGUID Failed => failed;

        public BLBaseGUID Pending => pending;
    }
}
