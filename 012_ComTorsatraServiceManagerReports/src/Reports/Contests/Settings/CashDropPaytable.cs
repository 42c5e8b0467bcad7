/*
 * Immutable paytable row pairing a cash drop prize type with its amount and whether the jackpot is
 * active; Amount may be null.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDropV2.Prize;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Класс, описывающий запись в согласующей таблице Prize(id) -> Amount
    /// </summary>
    internal class CashDropPaytable
    {
        public CashDropPaytable(CashDropPrizeType prizeType, Money? amount, bool isJackpotActive)
        {
            PrizeType = prizeType;
            Amount = amount;
            IsJackpotActive = isJackpotActive;
        }

        public CashDropPrizeType PrizeType { get; }

        public Money? Amount { get; }

        public bool IsJackpotActive { get; }
    }
}
