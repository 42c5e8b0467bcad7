/*
 * Per-player variant of the deposit-limit row that reuses the base constructor unchanged. It only
 * adds the Player column in front of the same seven columns the base class lists.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
	[ClassVersion("1.9")]
    internal class BLDepositLimitsForPlayer : BLDepositLimits
    {
	    public BLDepositLimitsForPlayer(TDepositLimits transport, IServer server) : base(transport, server)
	    {
		}

	    protected BLDepositLimitsForPlayer()
	    {
	    }

	    /// <summary>
	    /// SavePersonal names this type as the result type of its server call.
	    /// </summary>
	    public override string[] GetOrderProperties()
	    {
		    return new[]
		    {
                nameof(Player),
                nameof(PaymentSystemType),
                nameof(CurrencyName),
			    nameof(MinSingleDepositAmount),
				nameof(MaxSingleDepositAmount),
                nameof(DepositsNumberLimit),
			    nameof(DepositsAmountLimit),
                nameof(LimitPeriod),
		    };
	    }
    }
}
