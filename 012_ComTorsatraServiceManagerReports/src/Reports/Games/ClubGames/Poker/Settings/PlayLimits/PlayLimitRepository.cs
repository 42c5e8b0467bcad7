/*
 * Wraps the three server calls for play limits: load for editing, save a batch, and delete one.
 * Each call goes through SimplifiedServiceCall. The load result is rewritten so that callers
 * receive PlayLimit objects instead of transport converters.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.Transport;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;

internal class PlayLimitRepository : BaseRepository
{
    public PlayLimitRepository(IServer server) : base(server)
    {
    }
    
    public async Task<AsyncCallEventArgs> GetPlayLimits()
    {
        var result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAY_LIMITS_FOR_EDIT, server, typeof(PlayLimitTransportConverter));

        // A failed call is returned unchanged, so callers have to check IsLoaded themselves.
        if (!result.IsLoaded)
        {
            return result;
        }

        // The service call builds a PlayLimitTransportConverter from each transport. Only the
        // PlayLimit inside each one is passed on.
        var playLimitConverters = result.Objects.Cast<PlayLimitTransportConverter>();
        return new AsyncCallEventArgs(playLimitConverters.Select(converter => converter.PlayLimit).ToList());
    }

    public async Task<AsyncCallEventArgs> SetPlayLimits(IReadOnlyList<PlayLimit> limits, IReadOnlyList<BLBaseGUID> deletedIds)
    {
        var args = new SetPlayLimitsArgs(limits, deletedIds, server);
        // New and changed limits and deleted ids are sent together as a single transport argument.
        return await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_PLAY_LIMITS, server, [args.CreateTransport()], typeof(PlayLimitReport));
    }

    public async Task<AsyncCallEventArgs> DeletePlayLimit(BLBaseGUID id)
    {
        return await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DELETE_PLAY_LIMIT, server, [id], typeof(PlayLimitReport));
    }

}
