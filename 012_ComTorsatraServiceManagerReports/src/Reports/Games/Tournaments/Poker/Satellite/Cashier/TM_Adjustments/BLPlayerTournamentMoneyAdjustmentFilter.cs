/*
 * Filter for the player tournament money adjustment list, where the type, initiator, amount,
 * wallet and network filtering all come from the general adjustment filter.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
    [Serializable, ClassVersion("1.5"), Paging()]
    class BLPlayerTournamentMoneyAdjustmentFilter : BLTournamentMoneyAdjustmentFilter
    {
        #region Protected constructors

        protected BLPlayerTournamentMoneyAdjustmentFilter(IServer server)
            : base(server)
        {
        }

        protected BLPlayerTournamentMoneyAdjustmentFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        { }

        #endregion Protected constructors

        public override string[] GetOrderProperties()
        {
            // Unlike the general filter, this list leaves out Player and PlayerShortId, so those
            // two fields are not placed by this ordering. The remaining fields keep the general
            // filter's order.
            return new string[] { nameof(ReportPeriodWithTime), nameof(Wallets), nameof(Networks), nameof(Type), nameof(InitiatorFilters), nameof(Amount) };
        }

        #region Protected constructor
        protected BLPlayerTournamentMoneyAdjustmentFilter()
        { }
        #endregion Protected constructor
    }
}
