/*
 * Describes one paid place in a fixed payout table: a place number, a buy-in count and a ticket
 * type, each switched on or off by its own flag, plus a cash amount fixed at construction. Every
 * constructor fills all fields. When no ticket is set, TicketType still holds Up, which is why the
 * ticket checks test EnableTicketType first.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    internal class BLFixedPayoutTableRow
    {
        private readonly ServerConstants.BLPayoutTicketTypes payoutTicketTypes;
        private readonly decimal cash;

        public BLFixedPayoutTableRow(BLFixedPayoutTableRow row, ServerConstants.BLPayoutTicketTypes payoutTicketTypes)
        {
            this.payoutTicketTypes = payoutTicketTypes;
            Place = row.Place;
            Buyin = row.Buyin;
            cash = row.Cash;
            // A null source ticket type falls back to Up, keeping TicketType non-null for the
            // Equals calls.
            TicketType = row.TicketType != null ? new BLBaseGUID(row.TicketType) : payoutTicketTypes.Up;
            EnableTicketType = row.EnableTicketType;
            EnableBuyIn = row.EnableBuyIn;
        }

        /// <summary>
        /// Blank row used by AddRows: nothing enabled, buy-in and cash zero.
        /// </summary>
        public BLFixedPayoutTableRow(int place, ServerConstants.BLPayoutTicketTypes payoutTicketTypes)
        {
            this.payoutTicketTypes = payoutTicketTypes;
            Place = place;
            Buyin = 0;
            cash = 0;
            TicketType = payoutTicketTypes.Up;
            EnableTicketType = false;
            EnableBuyIn = false;
        }

        /// <summary>
        /// Ticket-only row, used for default places 1 to 3.
        /// </summary>
        public BLFixedPayoutTableRow(int place, BLBaseGUID ticketType, ServerConstants.BLPayoutTicketTypes payoutTicketTypes)
        {
            this.payoutTicketTypes = payoutTicketTypes;
            Place = place;
            Buyin = 0;
            cash = 0;
            TicketType = ticketType;
            EnableTicketType = true;
            EnableBuyIn = false;
        }

        /// <summary>
        /// Buy-in-only row; the default table builds place 4 this way with a buy-in of 2.
        /// </summary>
        public BLFixedPayoutTableRow(int place, int buyin, ServerConstants.BLPayoutTicketTypes payoutTicketTypes)
        {
            this.payoutTicketTypes = payoutTicketTypes;
            Place = place;
            Buyin = buyin;
            cash = 0;
            TicketType = payoutTicketTypes.Up;
            EnableTicketType = false;
            EnableBuyIn = true;
        }

        public BLFixedPayoutTableRow(TGuid ticketType, int place, int buyin, decimal cash, ServerConstants.BLPayoutTicketTypes payoutTicketTypes)
        {
            this.payoutTicketTypes = payoutTicketTypes;
            Place = place;
            Buyin = buyin;
            this.cash = cash;
            // A null ticket type marks the ticket as disabled.
            if (ticketType != null)
            {
                TicketType = new BLBaseGUID(ticketType);
                EnableTicketType = true;
            }
            else
            {
                TicketType = payoutTicketTypes.Up;
                EnableTicketType = false;
            }
            // Any non-zero buy-in is enabled, so a negative transport value stays enabled and
            // Verify then reports it.
            EnableBuyIn = buyin != 0;
        }

        public int Buyin { get; set; }
        public decimal Cash { get { return cash; } }
        /// <summary>
        /// Only constructors set Place, so table numbering depends on rows being created in order.
        /// </summary>
        public int Place { get; private set; }
        public BLBaseGUID TicketType { get; set; }
        public bool EnableTicketType { get; set; }
        public bool EnableBuyIn { get; set; }

        /// <summary>
        /// Without the EnableTicketType test, every row with a disabled ticket would count as Up,
        /// its default ticket type.
        /// </summary>
        public bool IsTiketUp { get { return EnableTicketType && TicketType.Equals(payoutTicketTypes.Up); } }
        public bool IsTiketOneself { get { return EnableTicketType && TicketType.Equals(payoutTicketTypes.Self); } }
        public bool IsTiketDown { get { return EnableTicketType && TicketType.Equals(payoutTicketTypes.Down); } }
    }
}
