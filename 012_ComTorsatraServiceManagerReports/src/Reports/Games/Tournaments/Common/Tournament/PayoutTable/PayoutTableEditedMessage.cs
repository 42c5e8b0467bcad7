/*
 * Immutable message carrying two GUIDs: the payout table type and the specific payout table id.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable
{
    internal class PayoutTableEditedMessage
    {
        public PayoutTableEditedMessage(BLBaseGUID payoutTableType, BLBaseGUID payoutTableId)
        {
            PayoutTableId = payoutTableId;
            PayoutTableType = payoutTableType;
        }

        public BLBaseGUID PayoutTableType { get; }
        public BLBaseGUID PayoutTableId { get; }
    }
}
