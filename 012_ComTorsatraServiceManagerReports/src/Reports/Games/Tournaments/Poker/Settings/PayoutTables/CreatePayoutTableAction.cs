/*
 * Tree action that starts poker payout table creation on the chosen server. It offers the
 * cash-by-place, tickets-by-prize-pool and windfall structure types read from the server's cached
 * session constants. PokerPayoutTableActionLogic pairs each of these types with a feature key
 * before calling the shared creation logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.PayoutTables
{
    internal class CreatePayoutTableAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create poker payout table";
        }

        protected override string Permission => "Create poker payout table";

        protected override void Execute(IServer server)
        {
            var payoutStructureTypes = SessionDataCache.Instance[server].Constants.PayoutStructureTypes;
            var types = new[]
            {
                payoutStructureTypes.CashByPlace,
                payoutStructureTypes.TicketsByPrizePool,
                payoutStructureTypes.Windfall
            };

            var payoutTableActionLogic = new PokerPayoutTableActionLogic(server);
            payoutTableActionLogic.Create(types);
        }
    }
}
