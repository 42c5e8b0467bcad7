/*
 * Model of one simultaneous play limit. Id, default flag and game type are fixed at construction,
 * while the name, game families, clients, player groups, limit count and seat counts are settable.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;

internal class PlayLimit : Entity
{
    public PlayLimit(BLBaseGUID id, bool isDefault, BLBaseGUID gameType)
    {
        Id = id;
        IsDefault = isDefault;
        GameType = gameType;
    }

    public bool IsDefault { get; }
    public BLBaseGUID GameType { get; }
    public string Name { get; set; }
    public IReadOnlyList<GameMetaType> Games { get; set; }
    public IReadOnlyList<BLBaseGUID> Clients { get; set; }
    public IReadOnlyList<BLPlayerGroupName> PlayerGroups { get; set; }
    public int Limit { get; set; }
    public IReadOnlyList<int> Seats { get; set; }
}
