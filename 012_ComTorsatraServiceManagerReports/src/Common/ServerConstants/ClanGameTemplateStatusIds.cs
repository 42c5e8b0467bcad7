/*
 * Wraps the disabled and enabled clan game template status ids from a TClanGameTemplateStatuses
 * transport object as BLBaseGUID values, set once in the constructor and read through get-only
 * properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class ClanGameTemplateStatusIds
    {
        public ClanGameTemplateStatusIds(TClanGameTemplateStatuses statuses)
        {
            Disabled = new BLBaseGUID(0, statuses.DISABLED);
            Enabled = new BLBaseGUID(0, statuses.ENABLED);
        }

        public BLBaseGUID Disabled { get; }

        public BLBaseGUID Enabled { get; }
    }
}
