/*
 * A report value that pairs a bonus amount with a second Money for its in-play amount.
 * GameBonusAmountPropertyDescriptor shows the two together.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    class GameBonusAmount : ReportValue<Money>
    {
        public GameBonusAmount(Money amount, Money inPlayAmount) : base(amount)
        {
            InPlayAmount = inPlayAmount;
        }

        public Money InPlayAmount { get; }
    }
}
