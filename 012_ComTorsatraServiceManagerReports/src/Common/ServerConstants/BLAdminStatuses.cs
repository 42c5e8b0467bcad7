/*
 * Turns the active and locked admin status ids from a TAdminStatuses transport object into
 * BLBaseGUID values. They are built once in the constructor and exposed through properties backed
 * by readonly fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLAdminStatuses
    {
        private readonly BLBaseGUID active;
        private readonly BLBaseGUID locked;

        public BLAdminStatuses(TAdminStatuses adminStatuses)
        {
            active = new BLBaseGUID(0, adminStatuses.active);
            locked = new BLBaseGUID(0, adminStatuses.locked);
        }

        public BLBaseGUID Active => active;

        public BLBaseGUID Locked => locked;
    }
}
