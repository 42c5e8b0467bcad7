/*
 * Holds a cell's text content plus a balance and a cap, both converted to decimal from the
 * transport cell when the object is built.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLBalanceCell : BLCell
    {
        public BLBalanceCell(TBalanceCell transport) : base(transport)
        {
            Balance = transport.balance.GetDecimal();
            Cap = transport.cap.GetDecimal();
        }

        public decimal Balance { get; }

        public decimal Cap { get; }
    }
}
