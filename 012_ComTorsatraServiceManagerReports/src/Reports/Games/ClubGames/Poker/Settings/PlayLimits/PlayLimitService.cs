/*
 * Gives the play limit editor its lookup data and passes loading and saving on to
 * PlayLimitRepository. LoadData collects player group names, the game type, game meta type and
 * client group dictionaries, and a documentation page URL. It also works out the largest seat
 * count for each game meta type. LoadPlayLimits and SavePlayLimits are thin wrappers around the
 * repository.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;

internal class PlayLimitService
{
    private readonly IServer server;
    private readonly PlayLimitRepository repository;

    public PlayLimitService(IServer server)
    {
        this.server = server;
        repository = new PlayLimitRepository(server);
    }

    public async Task<PlayLimitData> LoadData()
    {
        var result = await new PlayerGroupsRepository(server).GetPlayerGroupNames();
        var allDictionaries = AllDictionaries.Instance.GetDictionaries(server);
        var sessionData = SessionDataCache.Instance[server];
        var gameMetaTypeEnumConverter = new GameMetaTypeEnumConverter(sessionData.Constants.GameMetaTypes);
            
        var data = new PlayLimitData
        {
            PlayerGroupNames = result.Objects,
            GameTypeNames = allDictionaries.GetDictionary("DYID_PLAY_LIMITS_GAME_TYPE"),
            GameMetaTypeNames = gameMetaTypeEnumConverter.ConvertDictionary(allDictionaries.GetDictionary("DYID_PLAY_LIMITS_GAME_META_TYPE")),
            ClientGroupNames = allDictionaries.GetDictionary("DYID_PLAY_LIMITS_CLIENT_GROUP"),
            WebDocPageUrl = new WebDocPageUrl(server.Url),
        };

        // Only games whose meta type appears in the play-limit dictionary are counted. For
        // example, two games of one meta type with MaxSeats 6 and 9 give that meta type the value
        // 9. The cast throws if a matching game is not a BLBaseClubGame.
        data.MaxSeats = sessionData.GamesConfig.GamesDictionary.Values
            .Where(game => data.GameMetaTypeNames.Keys.Contains(game.GameMetaType))
            .GroupBy(game => game.GameMetaType)
            .ToDictionary(
                group => group.Key,
                group => group.Max(game => ((BLBaseClubGame)game).MaxSeats)
            );

        return data;
    }

    public async Task<ListCallResult<PlayLimit>> LoadPlayLimits()
    {
        var result = await repository.GetPlayLimits();
        
        // A failed load gives an empty list, so the caller cannot tell a failure from having no
        // limits.
        return result.IsLoaded ? new ListCallResult<PlayLimit>(result.Objects.Cast<PlayLimit>().ToList()) : ListCallResult<PlayLimit>.EmptyList;
    }

    public async Task<AsyncCallEventArgs> SavePlayLimits(IReadOnlyList<PlayLimit> limits, IReadOnlyList<BLBaseGUID> deletedIds)
    {
        return await repository.SetPlayLimits(limits, deletedIds);
    }
}
