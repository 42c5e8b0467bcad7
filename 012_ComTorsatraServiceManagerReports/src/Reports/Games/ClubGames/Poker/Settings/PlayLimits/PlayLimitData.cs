/*
 * Lookup data for play limits. It holds names for game types, meta types, client groups and player
 * groups, the maximum seats per meta type, and a documentation page URL.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;

internal class PlayLimitData
{
    public IDictionary<BLBaseGUID, string> GameTypeNames { get; set; }
    public IReadOnlyDictionary<GameMetaType, string> GameMetaTypeNames { get; set; }
    public IReadOnlyDictionary<GameMetaType, int> MaxSeats { get; set; }
    public IDictionary<BLBaseGUID, string> ClientGroupNames { get; set; }
    public IReadOnlyList<BLPlayerGroupName> PlayerGroupNames { get; set; }
    public WebDocPageUrl WebDocPageUrl { get; set; }
}
