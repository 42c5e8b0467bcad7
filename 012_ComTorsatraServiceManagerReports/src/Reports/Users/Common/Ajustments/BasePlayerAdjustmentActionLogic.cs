/*
 * Adds the players an adjustment targets to the adjustment action base, as a read-only list. The
 * list is either one player wrapped in a new one-element list or a list the caller passes in.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments
{
    internal abstract class BasePlayerAdjustmentActionLogic : BaseAdjustmentActionLogic
    {
        protected readonly IReadOnlyList<BLPlayer> players;

        protected BasePlayerAdjustmentActionLogic(BLPlayer player, IServer server) : base(server)
        {
            players = new List<BLPlayer>() { player };
        }

        protected BasePlayerAdjustmentActionLogic(IReadOnlyList<BLPlayer> players, IServer server) : base(server)
        {
            this.players = players;
        }
    }
}
