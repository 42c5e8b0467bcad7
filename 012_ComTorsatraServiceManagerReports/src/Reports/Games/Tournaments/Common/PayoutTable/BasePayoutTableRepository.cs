/*
 * The storage contract for payout tables, with every lookup, create and update returning a task. A
 * lookup by one id is a one-element call to the batch lookup, so subclasses implement only the
 * collection forms.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    abstract class BasePayoutTableRepository : BaseRepository
    {
        public Task<AsyncCallEventArgs> GetPayoutTableById(BLBaseGUID payoutTableId)
        {
            // Callers read the first object of the result, so one id gives at most one table.
            return GetPayoutTableByIds(new[] { payoutTableId });
        }

        public abstract Task<AsyncCallEventArgs> GetPayoutTableByIds(ICollection<BLBaseGUID> payoutTableIds);

        /// <summary>
        /// Lists name, Guid and structure type for each table of the given types; the presenter
        /// builds its copy choices from it.
        /// </summary>
        public abstract Task<DictionaryServiceResult<BLPayoutStructureItem>> GetPayoutTableItemsByTypes(ICollection<BLBaseGUID> payoutTableTypes);

        public abstract Task<DictionaryServiceResult<BLPayoutStructureItem>> GetPayoutTableItemsByIds(ICollection<BLBaseGUID> payoutTableIds);

        public abstract Task<AsyncCallEventArgs> CreatePayoutTable(BLBasePayoutTable payoutTable);

        public abstract Task<AsyncCallEventArgs> UpdatePayoutTable(BLBasePayoutTable payoutTable);

        protected BasePayoutTableRepository(IServer server) : base(server)
        {

        }
    }
}
