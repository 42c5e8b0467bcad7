/*
 * Specializes the shared payout-table presenter for Windfall tables, adding a view save step and
 * creating the Windfall table model.
 */
using Com.Torsatra.ServiceManager.BizLogic;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Windfall
{
    internal class WindfallPayoutTablePresenter : BasePayoutTablePresenter
    {
        public WindfallPayoutTablePresenter(WindfallPayoutTableView payoutTableView, BasePayoutTableRepository payoutTableRepository,IServer server) : base(payoutTableView, payoutTableRepository, server)
        {
        }

        public override bool Save()
        {
            ((WindfallPayoutTableView)payoutTableView).Save();
            return base.Save();
        }

        protected override BLBasePayoutTable CreatePayoutTable() { return new BLWindfallPayoutTable(server); }
    }
}
