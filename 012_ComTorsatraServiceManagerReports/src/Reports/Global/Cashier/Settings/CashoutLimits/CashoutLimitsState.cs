/*
 * Immutable result of a cashout limits state query: a cashout amount and count, the CashoutLimits
 * that apply, and a flag for personal rather than default limits.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;

public class CashoutLimitsState
{
    public CashoutLimitsState(decimal cashoutsAmount, int cashoutsNumber, CashoutLimits limits,
        bool personalLimits)
    {
        CashoutsAmount = cashoutsAmount;
        CashoutsNumber = cashoutsNumber;
        Limits = limits;
        PersonalLimits = personalLimits;
    }

    public decimal CashoutsAmount { get; }
    public int CashoutsNumber { get; }
    public CashoutLimits Limits { get; }

    public bool PersonalLimits { get; }
}
