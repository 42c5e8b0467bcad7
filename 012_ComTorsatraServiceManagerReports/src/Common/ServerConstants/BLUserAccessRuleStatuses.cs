/*
 * Holds the active and inactive user access rule status ids as BLBaseGUID values, built from two
 * plain integers that the caller passes in rather than from a transport object.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLUserAccessRuleStatuses
    {
        private readonly BLBaseGUID active;
        private readonly BLBaseGUID inactive;

        public BLUserAccessRuleStatuses(int active, int inactive)
        {
            this.active = new BLBaseGUID(0, active);
            this.inactive = new BLBaseGUID(0, inactive);
        }

        public BLBaseGUID Active => active;
        public BLBaseGUID Inactive => inactive;
    }
}
