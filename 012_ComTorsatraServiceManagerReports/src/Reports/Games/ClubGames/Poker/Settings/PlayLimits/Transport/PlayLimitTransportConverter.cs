/*
 * Converts play limits in both directions. The constructor reads a TPlayLimit into a PlayLimit,
 * and the static CreateTransport writes a PlayLimit back to a TPlayLimit. Both directions use a
 * GameMetaTypeEnumConverter built from the server's cached session constants to map game ids to
 * GameMetaType values and back.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.Transport;

internal class PlayLimitTransportConverter
{
    public PlayLimitTransportConverter(TPlayLimit transport, IServer server)
    {
        var id = TLConverter.GetBaseGUID(transport.guid);
        var gameType = TLConverter.GetBaseGUID(transport.gameType);
        // Session data for this server must already be in SessionDataCache.
        var enumConverter = new GameMetaTypeEnumConverter(SessionDataCache.Instance[server].Constants.GameMetaTypes);

        var playLimit = new PlayLimit(id, transport.defaultLimit, gameType)
        {
            Name = transport.name,
            Games = enumConverter.CreateEnumList(TLConverter.GetBaseGuidList(transport.game)),
            Clients = TLConverter.GetBaseGuidList(transport.client),
            Limit = transport.limit,
        };

        // Null player groups become an empty list.
        playLimit.PlayerGroups = transport.playerGroups != null
            ? transport.playerGroups.Select(playerGroup => new BLPlayerGroupName(playerGroup, server)).ToList()
            : [];

        // Seats are sorted ascending, so [9, 2, 6] becomes [2, 6, 9]. Null seats become an empty
        // array.
        playLimit.Seats = transport.seats?.OrderBy(value => value).ToArray() ?? [];

        PlayLimit = playLimit;
    }

    public PlayLimit PlayLimit { get; }
    
    public static TPlayLimit CreateTransport(PlayLimit playLimit, IServer server)
    {
        var gameMetaTypeEnumConverter = new GameMetaTypeEnumConverter(SessionDataCache.Instance[server].Constants.GameMetaTypes);
        
        return new TPlayLimit
        {
            guid = TLConverter.PrepareGuid(playLimit.Id),
            gameType = TLConverter.PrepareGuid(playLimit.GameType),
            name = playLimit.Name,
            game = TLConverter.PrepareGuidArray(gameMetaTypeEnumConverter.CreateIdsList(playLimit.Games)),
            client = TLConverter.PrepareGuidArray(playLimit.Clients),
            limit = playLimit.Limit,
            playerGroups = playLimit.PlayerGroups?.Select(playerGroup => playerGroup.CreateTransport()).ToArray(),
            seats = playLimit.Seats?.ToArray(),
        };
    }
}
