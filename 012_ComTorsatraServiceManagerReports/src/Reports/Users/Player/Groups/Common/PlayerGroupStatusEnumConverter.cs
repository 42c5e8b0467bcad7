/*
 * Maps each PlayerGroupStatus value, Active and Deleted, to the GUID that the given status set
 * holds for it, and passes that two-entry table to the GuidEnumConverter base.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common
{
    internal class PlayerGroupStatusEnumConverter : GuidEnumConverter<PlayerGroupStatus>
    {
        public PlayerGroupStatusEnumConverter(BLPlayerGroupStatus statuses)
            : base(new Dictionary<PlayerGroupStatus, BLBaseGUID>
                {
                    { PlayerGroupStatus.Active, statuses.Active },
                    { PlayerGroupStatus.Deleted, statuses.Deleted },
                })
        {
        }
    }
}
