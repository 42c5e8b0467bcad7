/*
 * Immutable message carrying only the GUID of the payout table type it concerns.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable
{
    internal class PayoutTableChangedMessage
    {
        public BLBaseGUID PayoutTableType { get; }

        public PayoutTableChangedMessage(BLBaseGUID payoutTableType)
        {
            PayoutTableType = payoutTableType;
        }
    }
}
