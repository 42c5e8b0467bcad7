/*
 * Turns a transport cashout limits state into a CashoutLimitsState. The cashout amount is
 * converted to decimal, the cashout count and the personal-limits flag are copied, and the limits
 * go through CashoutLimitsTransportConverter.Create.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits.Transport
{
    using BizLogic;
    using TransportLayer;

    using Common;
    using Com.Torsatra.ServiceManager.Reports.Common;

    public class CashoutLimitsStateTransportConverter
    {
        /// <summary>
        /// Protected, so only this class and types derived from it can construct it.
        /// </summary>
        protected CashoutLimitsStateTransportConverter(TCashoutLimitsState cashoutLimitsState, IServer server)
        {
            State = new CashoutLimitsState(cashoutLimitsState.cashoutsAmount.GetDecimal(), 
                                            cashoutLimitsState.cashoutsNumber, 
                                            CashoutLimitsTransportConverter.Create(cashoutLimitsState.limits), 
                                            cashoutLimitsState.personalLimits);

        }
        
        public CashoutLimitsState State { get; }
    }
}
