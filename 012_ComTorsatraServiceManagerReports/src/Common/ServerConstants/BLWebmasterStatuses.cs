/*
 * Holds four webmaster status ids as BLBaseGUID values that are set through Init instead of a
 * constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLWebmasterStatuses
    {
        private BLBaseGUID active;
        private BLBaseGUID locked;
        private BLBaseGUID failed;
        private BLBaseGUID pending;

        /// <summary>
        /// Must run before the properties are read, because until then each property returns its
        /// field's default value. A second call replaces all four values.
        /// </summary>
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
