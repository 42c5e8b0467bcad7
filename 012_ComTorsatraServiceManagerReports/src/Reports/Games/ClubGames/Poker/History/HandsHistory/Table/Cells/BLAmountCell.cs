/*
 * Base for the money-valued cells: it keeps the text content and adds the transport amount,
 * converted to decimal by GetDecimal.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLAmountCell : BLCell
    {
        public BLAmountCell(TAmountCell cell) : base(cell)
        {
            Amount = cell.amount.GetDecimal();
        }

        public decimal Amount { get; }
    }
}
