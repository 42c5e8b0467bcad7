/*
 * Poker variant of the shared payout table logic. It supplies a PokerPayoutTableRepository for the
 * server. On Create, it pairs each poker structure type with a feature key: cash-by-place with
 * poker tournaments, tickets-by-prize-pool with satellites, and windfall with its own key. The
 * requested types, this map and the creation caption are then passed to the base Create.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.PayoutTables
{
    internal class PokerPayoutTableActionLogic : PayoutTableActionLogic
    {
        public PokerPayoutTableActionLogic(IServer server) : base(server)
        {
        }

        protected override BasePayoutTableRepository GetPayoutTableService()
        {
            // A new repository is built on each call, bound to the server given to the
            // constructor.
            return new PokerPayoutTableRepository(server);
        }

        public override void Create(ICollection<BLBaseGUID> types)
        {
            var payoutStructureTypes = SessionDataCache.Instance[server].Constants.PayoutStructureTypes;
            IDictionary<BLBaseGUID, FeatureKeys> typesToFeatureMap = new Dictionary<BLBaseGUID, FeatureKeys>
            {
                { payoutStructureTypes.CashByPlace, FeatureKeys.POKER_TOURNAMENTS },
                { payoutStructureTypes.TicketsByPrizePool, FeatureKeys.SATELLITES },
                { payoutStructureTypes.Windfall, FeatureKeys.WINDFALL }
            };

            Create(types, typesToFeatureMap, Resources.CREATE_PAYOUT_TABLE);
        }
    }
}
