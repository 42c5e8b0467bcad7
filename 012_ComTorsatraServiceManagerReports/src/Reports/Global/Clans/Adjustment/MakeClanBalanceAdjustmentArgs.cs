/*
 * Immutable carrier for one clan balance adjustment: values are set once in the constructor, with
 * no checks, and later mapped to transport by the matching converter.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Adjustment
{
    class MakeClanBalanceAdjustmentArgs
    {
        public MakeClanBalanceAdjustmentArgs(decimal amount, BLBaseGUID clanId, string comment)
        {
            Amount = amount;
            ClanId = clanId;
            Comment = comment;
        }

        public decimal Amount { get; }
        public BLBaseGUID ClanId { get; }
        public string Comment { get; }
    }
}
