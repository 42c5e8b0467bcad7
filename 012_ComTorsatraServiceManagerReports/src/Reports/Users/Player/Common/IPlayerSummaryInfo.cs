/*
 * Summary of one player: the player object and a read-only list of group ids.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common
{
    interface IPlayerSummaryInfo
    {
        BLPlayer Player { get; }
        IReadOnlyList<BLBaseGUID> GroupIds { get; }
    }
}
