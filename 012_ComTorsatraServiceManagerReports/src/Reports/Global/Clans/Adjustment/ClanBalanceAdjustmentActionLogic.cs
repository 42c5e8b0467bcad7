/*
 * Connects a selected clan report row to the shared adjustment workflow. The base receives the
 * report's server, and CreateViewModel builds a clan view model around a service bound to the same
 * report.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Adjustment
{
    class ClanBalanceAdjustmentActionLogic : BaseAdjustmentActionLogic
    {
        private readonly IClanReport clan;

        public ClanBalanceAdjustmentActionLogic(IClanReport clan)
            : base(clan.Server)
        {
            this.clan = clan;
        }

        protected override BaseAdjustmentViewModel CreateViewModel()
        {
            // A new service and view model are built on each call, so no adjustment state carries
            // over between calls.
            return new ClanBalanceAdjustmentViewModel(new ClanBalanceAdjustmentService(clan));
        }
    }
}
