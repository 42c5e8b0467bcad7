/*
 * Float-payout variant of the payout table presenter; its only addition to the base workflow is
 * creating a float payout table business object bound to the server.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Float
{
    using Torsatra.ServiceManager.BizLogic;
    internal class FloatPayoutTablePresenter : BasePayoutTablePresenter
    {

        #region Constructors

        public FloatPayoutTablePresenter(FloatPayoutTableView view, BasePayoutTableRepository payoutTableRepository, IServer server) : base(view, payoutTableRepository, server)
        {
        }

        #endregion

        protected override BLBasePayoutTable CreatePayoutTable() => new BLFloatPayoutTable(server);
    }
}
