/*
 * Keeps an ordered list of payout rows for a fixed payout structure, one row per paid place, each
 * paying a ticket, a buy-in count or both. Rows come from a four-row default or from a transport
 * structure. They are edited through GetRow, AddRows and DeleteRows, checked by Verify and written
 * back by CreatePayoutStructureTransport. All rows share the ticket type set from Constants, so
 * the ticket checks compare against one set of identifiers.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    internal class BLFixedPayoutTable : BLBasePayoutTable
    {
        private List<BLFixedPayoutTableRow> rows;

        public BLFixedPayoutTable(IServer server)
            : base(server)
        {
            ServerConstants.BLPayoutTicketTypes ticketTypes = Constants.PayoutTicketTypes;
            int place = 0;

            // Pre-increment numbers the defaults 1 to 4: places 1, 2 and 3 pay the Up, Self and
            // Down tickets, and place 4 pays a buy-in count of 2.
            rows = new List<BLFixedPayoutTableRow>()
            {
                new BLFixedPayoutTableRow(++place, ticketTypes.Up, ticketTypes),
                new BLFixedPayoutTableRow(++place, ticketTypes.Self, ticketTypes),
                new BLFixedPayoutTableRow(++place, ticketTypes.Down, ticketTypes),
                new BLFixedPayoutTableRow(++place, 2, ticketTypes)
            };
        }

        protected BLFixedPayoutTable(TFixedPayoutStructure obj, IServer server)
            : base(obj, server)
        {
            // The transport arrays are read by index up to places, so each must hold at least that
            // many entries.
            int count = obj.places;

            rows = new List<BLFixedPayoutTableRow>(count);

            for (int i = 0; i < count; i++)
            {
                // The row enables its ticket only for a non-null entry and its buy-in only for a
                // non-zero one, which reverses the defaults written by
                // CreatePayoutStructureTransport.
                rows.Add(new BLFixedPayoutTableRow(obj.ticketTypes[i], i + 1, obj.buyins[i], TLConverter.GetDecimal(obj.cashes[i]), Constants.PayoutTicketTypes));
            }
        }

        public void AddRows(int count)
        {
            for (int i = 0; i < count; i++)
            {
                // New rows continue the numbering: with three rows, AddRows(2) appends places 4
                // and 5, with nothing enabled, so they fail Verify until edited.
                rows.Add(new BLFixedPayoutTableRow(rows.Count + 1, Constants.PayoutTicketTypes));
            }
        }

        public void DeleteRows(int count)
        {
            // Removes the last count rows; a count larger than the list gives a negative start
            // index and RemoveRange throws.
            rows.RemoveRange(rows.Count - count, count);
        }

        public BLFixedPayoutTableRow GetRow(int j)
        {
            // j is zero-based, so GetRow(0) returns place 1.
            return rows[j];
        }

        public int RowsCount { get { return rows.Count; } }

        public bool ContainsTiketUpRow
        {
            get
            {
                // A row with a disabled ticket type is ignored here even though its TicketType
                // holds Up.
                foreach (BLFixedPayoutTableRow row in rows)
                {
                    if (row.IsTiketUp)
                        return true;
                }

                return false;
            }
        }

        public bool ContainsTiketDownRow
        {
            get
            {
                foreach (BLFixedPayoutTableRow row in rows)
                {
                    if (row.IsTiketDown)
                        return true;
                }

                return false;
            }
        }

        public bool ContainsTiketOneSelf
        {
            get
            {
                foreach (BLFixedPayoutTableRow row in rows)
                {
                    if (row.IsTiketOneself)
                        return true;
                }

                return false;
            }
        }

        public override void CopyContentTo(BLBasePayoutTable obj)
        {
            // The cast throws unless the target is also a fixed table, whose rows are replaced
            // with new row objects.
            BLFixedPayoutTable copyObj = (BLFixedPayoutTable)obj;

            copyObj.rows = new List<BLFixedPayoutTableRow>(rows.Count);
            foreach (BLFixedPayoutTableRow row in rows)
            {
                copyObj.rows.Add(new BLFixedPayoutTableRow(row, Constants.PayoutTicketTypes));
            }
        }

        protected override TPayoutStructure CreatePayoutStructureTransport()
        {
            int rowsCount = rows.Count;
            int[] buyins = new int[rowsCount];
            decimal[] cashes = new decimal[rowsCount];
            TGuid[] ticketTypes = new TGuid[rowsCount];

            int i = 0;
            foreach (BLFixedPayoutTableRow row in rows)
            {
                // A disabled buy-in is sent as 0 and a disabled ticket type as the array default,
                // which the transport constructor reads back as disabled.
                if (row.EnableBuyIn)
                    buyins[i] = row.Buyin;

                cashes[i] = row.Cash;

                if (row.EnableTicketType)
                    ticketTypes[i] = TLConverter.PrepareGuid(row.TicketType);

                i++;
            }

            return new TFixedPayoutStructure()
            {
                places = rowsCount,
                buyins = buyins,
                cashes = TLConverter.PrepareDecimalArray(cashes),
                ticketTypes = ticketTypes
            };
        }

        public override BLBaseGUID StructureTypeId
        {
            get { return Constants.PayoutStructureTypes.TicketsByPrizePool; }
        }

        public override ICollection<string> Verify()
        {
            ICollection<string> errors = base.Verify();

            foreach (BLFixedPayoutTableRow row in rows)
            {
                // A row with both flags off gets only this error and skips the buy-in check;
                // ticket-only rows pass.
                if (!row.EnableBuyIn && !row.EnableTicketType)
                {
                    errors.Add(String.Format("Invalid value in row: {0}", row.Place));
                    continue;
                }
                else if (row.EnableBuyIn && row.Buyin <= 0)
                {
                    errors.Add(String.Format("Count of Buy In must be positive value in row: {0}", row.Place));
                }
            }

            return errors;
        }
    }
}
