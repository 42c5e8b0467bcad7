/*
 * Loads payout structure items either by payout-structure type or by explicit item id. Each preset
 * method picks a fixed set of type ids from the server's cached constants and passes them to
 * LoadPayoutTableItems. That method queries the repository and runs the result through
 * LoadPayoutTablesCompleted. Both load paths use the protected repository field, which a derived
 * class has to provide.
 */
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament {
    using BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using CommManagers.DictionaryService;
    using PayoutTable;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    internal abstract class BaseTournamentPayoutTableItemsService {
        /// <summary>
        /// This class never assigns the field, so a derived class must set it before any load
        /// method runs, or the repository call fails on null.
        /// </summary>
        protected BasePayoutTableRepository payoutTableRepository;

        private readonly ServerConstants.BLConstants constants;

        protected BaseTournamentPayoutTableItemsService(IServer server) {
            // Constants are read once at construction, so the type ids used by the presets stay
            // the same for the life of the service.
            constants = SessionDataCache.Instance[server].Constants;
        }

        protected async Task<IReadOnlyList<BLPayoutStructureItem>> LoadPayoutTableItems(
            ICollection<BLBaseGUID> payoutStructures) {
            DictionaryServiceResult<BLPayoutStructureItem> result =
                await payoutTableRepository.GetPayoutTableItemsByTypes(payoutStructures);

            return LoadPayoutTablesCompleted(result);
        }

        private IReadOnlyList<BLPayoutStructureItem> LoadPayoutTablesCompleted(
            DictionaryServiceResult<BLPayoutStructureItem> result) {
            // Null here means a failed load, not an empty result, so callers must check for it
            // before iterating.
            if (!result.IsLoaded) {
                return null;
            }

            return result.Objects;
        }

        /// <summary>
        /// Fetches specific items by their own ids rather than by structure type, and handles a
        /// failed load the same way by returning null.
        /// </summary>
        public async Task<IReadOnlyList<BLPayoutStructureItem>> LoadPayoutTableItem(ICollection<BLBaseGUID> payoutTableIds) {
            DictionaryServiceResult<BLPayoutStructureItem> result =
                await payoutTableRepository.GetPayoutTableItemsByIds(payoutTableIds);

            return LoadPayoutTablesCompleted(result);
        }

        public Task<IReadOnlyList<BLPayoutStructureItem>> LoadTournamentPayoutTableItems() {
            ServerConstants.BLPayoutStructureTypes types = constants.PayoutStructureTypes;
            BLBaseGUID[] payoutStructures = {
                types.CashByPlace,
                types.CashProportionalToChips
            };

            return LoadPayoutTableItems(payoutStructures);
        }

        /// <summary>
        /// Adds the two ticket-based types to the two cash types used for ordinary tournaments,
        /// four types in all.
        /// </summary>
        public Task<IReadOnlyList<BLPayoutStructureItem>> LoadTournamentSatelliteSeriesPayoutTableItems() {
            ServerConstants.BLPayoutStructureTypes types = constants.PayoutStructureTypes;
            BLBaseGUID[] payoutStructures = {
                types.CashByPlace,
                types.CashProportionalToChips,
                types.TicketsByPrizePool,
                types.TicketsForSurviving
            };

            return LoadPayoutTableItems(payoutStructures);
        }

        /// <summary>
        /// Live tournaments query only the cash-by-place type.
        /// </summary>
        public Task<IReadOnlyList<BLPayoutStructureItem>> LoadLiveTournamentPayoutTableItems() {
            ServerConstants.BLPayoutStructureTypes types = constants.PayoutStructureTypes;
            BLBaseGUID[] payoutStructures = {
                types.CashByPlace
            };

            return LoadPayoutTableItems(payoutStructures);
        }
    }
}
