/*
 * Wraps the enabled and disabled contest settings status ids from a TContestSettingsStatuses
 * transport object as BLBaseGUID values that the constructor sets once and get-only properties
 * expose.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class ContestSettingsStatusIds
    {
        public ContestSettingsStatusIds(TContestSettingsStatuses contestSettingsStatuses)
        {
            Enabled = new BLBaseGUID(0, contestSettingsStatuses.ENABLED);
            Disabled = new BLBaseGUID(0, contestSettingsStatuses.DISABLED);
        }

        public BLBaseGUID Enabled { get; }

        public BLBaseGUID Disabled { get; }
    }
}
