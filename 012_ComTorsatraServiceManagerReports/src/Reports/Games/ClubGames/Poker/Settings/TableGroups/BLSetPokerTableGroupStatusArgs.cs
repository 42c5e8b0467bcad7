/*
 * Packs an active flag, a boost flag and a collection of ids into a TSetPokerTableGroupStatusArgs
 * transport object, sending the ids through TLConverter.PrepareGUIDArray.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    class BLSetPokerTableGroupStatusArgs : ITransportable<TSetPokerTableGroupStatusArgs>
    {
        private readonly bool active;
    private readonly bool boost;
    private readonly ICollection<BLBaseGUID> ids;


    public BLSetPokerTableGroupStatusArgs(bool active, bool boost, ICollection<BLBaseGUID> ids)
    {
        this.active = active;
        this.boost = boost;
        this.ids = ids;
    }

    /// <summary>
    /// Builds a new transport on each call. The ids field holds the caller's collection reference,
    /// so changes made to that collection after construction appear in later transports.
    /// </summary>
    public TSetPokerTableGroupStatusArgs CreateTransport()
    {
        return new TSetPokerTableGroupStatusArgs
        {
            active = active,
            boost = boost,
            ids = TLConverter.PrepareGUIDArray(ids)
        };
    }
    }
}
