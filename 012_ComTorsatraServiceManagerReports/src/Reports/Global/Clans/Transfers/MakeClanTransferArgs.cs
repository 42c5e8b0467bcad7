/*
 * Immutable input for a clan transfer: the member's id, the amount and a comment. All three are
 * set once in the constructor and later converted to the transport form.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers
{
    internal class MakeClanTransferArgs
    {
        public MakeClanTransferArgs(BLBaseGUID memberId, decimal amount, string comment)
        {
            MemberId = memberId;
            Amount = amount;
            Comment = comment;
        }

        public BLBaseGUID MemberId { get; }
        public decimal Amount { get; }
        public string Comment { get; }
    }
}
