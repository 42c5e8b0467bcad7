/*
 * Builds three read-only BLBaseGUID values for referred-status codes from plain integers.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLReferredStatusType
    {
        /// <summary>
        /// All three parameters are int, so swapped arguments at a call site still compile but
        /// mislabel the statuses. Pass them in disabled, enabled, moved order.
        /// </summary>
        public BLReferredStatusType(int disabled, int enabled, int moved)
        {
            Disabled = new BLBaseGUID(0, disabled);
            Enabled = new BLBaseGUID(0, enabled);
            Moved = new BLBaseGUID(0, moved);
        }

        public BLBaseGUID Disabled { get; }

        public BLBaseGUID Enabled { get; }

        public BLBaseGUID Moved { get; }
    }
}
