/*
 * Wraps a ticket-bonus details message as a report table. Each record pairs a ticket status string
 * with its count, converted in message order.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details
{
    public class TicketBonusDetailsRecord
    {
        public TicketBonusDetailsRecord(TTicketBonusDetailsRecord ticketBonusDetailsRecord)
        {
            Count = ticketBonusDetailsRecord.count;
            TicketStatus = ticketBonusDetailsRecord.ticketStatus;
        }

        public int Count { get; }
        public string TicketStatus { get; }
    }

    internal class TicketBonusesDetailsTable : IPromotionDetailsTable
    {
        public TicketBonusesDetailsTable(TTicketBonusesDetailsTable ticketBonusesDetailsTable)
        {
            // Records are converted into a list at construction, and only that list is kept, not
            // the transport table.
            Records = ticketBonusesDetailsTable.records.Select(ticketBonusDetailsRecord => new TicketBonusDetailsRecord(ticketBonusDetailsRecord)).ToList();
        }

        public IReadOnlyList<TicketBonusDetailsRecord> Records { get; }
    }
}
