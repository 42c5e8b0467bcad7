/*
 * Poker tournament version of the payout table item service. It keeps all base behaviour and only
 * swaps in a poker payout table repository for the given server.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament
{
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
    using Com.Torsatra.ServiceManager.BizLogic;

    internal class PokerTournamentPayoutTableItemsService : BaseTournamentPayoutTableItemsService
    {
        public PokerTournamentPayoutTableItemsService(IServer server)
            : base(server)
        {
            this.payoutTableRepository = new PokerPayoutTableRepository(server);
        }
    }
}
