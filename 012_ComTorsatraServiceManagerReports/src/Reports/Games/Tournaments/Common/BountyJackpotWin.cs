/*
 * Pairs a bounty jackpot money amount, stored as the report value, with a count. Amount simply
 * returns the base Value.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;

public class BountyJackpotWin : ReportValue<Money>
{
    public BountyJackpotWin(Money amount, int count) : base(amount)
    {
        Count = count;
    }

    public Money Amount => Value;
    public int Count { get; }
}
