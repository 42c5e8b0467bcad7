/*
 * Saves a clan balance adjustment. The constructor hands the report's Guid, name, face, balance
 * and server to the shared entity adjustment base and sets a signed currency mask. GetSaveTask
 * packs the entered amount's value, the inherited entityId and the comment into args for a clans
 * repository created on the same server.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Adjustment
{
    class ClanBalanceAdjustmentService : BaseEntityAdjustmentService
    {
        private readonly ClansRepository repository;

        public ClanBalanceAdjustmentService(IClanReport report) : base(report.Guid, report.ClanName, report.Face, report.Balance, report.Server)
        {
            repository = new ClansRepository(report.Server);
            currencyMask = LocalValidityMasks.CurrencySigned;
        }

        protected override Task<AsyncCallEventArgs> GetSaveTask(ServiceManager.Reports.Common.Money amount, string comment)
        {
            var args = new MakeClanBalanceAdjustmentArgs(amount.Value, entityId, comment);
            return repository.MakeClanBalalanceAdjustment(args);
        }
    }
}
