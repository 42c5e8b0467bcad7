/*
 * Extends the amount cell with a decimal Delta read from the transport cell, and in turn serves as
 * the base of BLPotWithDeltaCell.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLAmountWithDeltaCell : BLAmountCell
    {
        public BLAmountWithDeltaCell(TAmountWithDeltaCell cell) : base(cell)
        {
            Delta = cell.delta.GetDecimal();
        }

        public decimal Delta { get; }
    }
}
