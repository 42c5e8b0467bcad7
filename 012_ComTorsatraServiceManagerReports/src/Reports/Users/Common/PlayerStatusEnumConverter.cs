/*
 * Maps each of six PlayerStatus values (Active, Deleted, Failed, Locked, Pending and Restricted)
 * to the matching status GUID in the server's player status constants. The table is handed to the
 * GuidEnumConverter base, which does the actual conversion.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
    internal class PlayerStatusEnumConverter : GuidEnumConverter<PlayerStatus>
    {
        public PlayerStatusEnumConverter(BLPlayerStatus statusIds) : base(new Dictionary<PlayerStatus, BLBaseGUID>
        {
            { PlayerStatus.Active, statusIds.Active },
            { PlayerStatus.Deleted, statusIds.Deleted },
            { PlayerStatus.Failed, statusIds.Failed },
            { PlayerStatus.Locked, statusIds.Locked },
            { PlayerStatus.Pending, statusIds.Pending },
            { PlayerStatus.Restricted, statusIds.Restricted }
        })
        { }
    }
}
