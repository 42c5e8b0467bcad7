/*
 * Wraps a transport action cell as an immutable cell that adds the action's number, type, amount,
 * dead amount, card count, all-in type and ban type to the base text content. Amounts are
 * converted to decimal and types to BLBaseGUID once, in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLActionCell : BLCell
    {
        public BLActionCell(TActionCell transport) : base(transport)
        {
            ActionNumber = transport.actionNumber;
            ActionType = transport.actionType.GetBaseGUID();
            Amount = transport.amount.GetDecimal();
            Dead = transport.dead.GetDecimal();
            NumberOfCards = transport.numberOfCards;
            AllInType = transport.allInType;
            BanType = transport.banType.GetBaseGUID();
        }

        public int? ActionNumber { get; }

        public BLBaseGUID ActionType { get; }

        public decimal Amount { get; }

        public decimal Dead { get; }

        public int? NumberOfCards { get; }

        public string AllInType { get; }

        public BLBaseGUID BanType { get; }
    }
}
