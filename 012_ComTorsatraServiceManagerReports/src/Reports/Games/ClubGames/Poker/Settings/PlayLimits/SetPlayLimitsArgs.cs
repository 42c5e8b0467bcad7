/*
 * Holds a batch of new and changed play limits together with the ids of deleted ones, plus the
 * server needed to convert them. Nothing is converted until CreateTransport is called, which
 * builds a single TSetPlayLimitsArgs for the save call.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;

internal class SetPlayLimitsArgs : ITransportable<TSetPlayLimitsArgs>
{
    private readonly IReadOnlyList<PlayLimit> limits;
    private readonly IReadOnlyList<BLBaseGUID> deletedIds;
    private readonly IServer server;

    public SetPlayLimitsArgs(IReadOnlyList<PlayLimit> limits, IReadOnlyList<BLBaseGUID> deletedIds, IServer server)
    {
        this.limits = limits;
        this.deletedIds = deletedIds;
        this.server = server;
    }

    public TSetPlayLimitsArgs CreateTransport()
    {
        // Each limit goes through PlayLimitTransportConverter.CreateTransport, which reads the
        // session constants for this server. The deleted ids become a transport GUID array.
        return new TSetPlayLimitsArgs
        {
            newAndChangedLimits = limits.Select(limit => PlayLimitTransportConverter.CreateTransport(limit, server)).ToArray(),
            deletedLimitIds = TLConverter.PrepareGuidArray(deletedIds)
        };
    }
}
