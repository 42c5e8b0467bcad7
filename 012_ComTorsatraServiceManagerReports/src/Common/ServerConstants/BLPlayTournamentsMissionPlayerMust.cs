/*
 * Wraps the tournament-mission outcome values carried by a TPlayTournamentsMissionPlayerMust
 * transport object in BLBaseGUID instances, one per outcome. The constructor is the only place the
 * values are set. Every property is get-only, so the object is fixed once built and reports code
 * reads the outcomes through the properties.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPlayTournamentsMissionPlayerMust
    {
        public BLPlayTournamentsMissionPlayerMust(TPlayTournamentsMissionPlayerMust transport)
        {
            // Each value is wrapped with 0 as the first BLBaseGUID argument and the transport
            // member as the second. A null transport throws NullReferenceException here, before
            // any property is set.
            this.EliminatedFirst = new BizLogic.BLBaseGUID(0, transport.eliminatedFirst);
            this.EliminatedOnBubble = new BizLogic.BLBaseGUID(0, transport.eliminatedOnBubble);
            this.ReachPrizes = new BizLogic.BLBaseGUID(0, transport.reachPrizes);
            this.ReachTop = new BizLogic.BLBaseGUID(0, transport.reachTop);
            this.ReachedFinalTable = new BizLogic.BLBaseGUID(0, transport.reachedFinalTable);
            this.TakePlace = new BizLogic.BLBaseGUID(0, transport.takePlace);
            this.WonTicket = new BizLogic.BLBaseGUID(0, transport.wonTicket);
            this.WinNothing = new BizLogic.BLBaseGUID(0, transport.winNothing);
            this.EliminatedBeforePrizes = new BizLogic.BLBaseGUID(0, transport.eliminatedBeforePrizes);
        }

        public BizLogic.BLBaseGUID EliminatedFirst { get; }

        public BizLogic.BLBaseGUID EliminatedOnBubble { get; }

        public BizLogic.BLBaseGUID ReachPrizes { get; }

        public BizLogic.BLBaseGUID ReachTop { get; }

        public BizLogic.BLBaseGUID ReachedFinalTable { get; }

        public BizLogic.BLBaseGUID TakePlace { get; }

        public BizLogic.BLBaseGUID WonTicket { get; }

        public BizLogic.BLBaseGUID WinNothing { get; }

        public BizLogic.BLBaseGUID EliminatedBeforePrizes { get; }
    }
}
