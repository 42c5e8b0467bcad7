/*
 * Adds no members; through BLPointsCell its value is the nullable long from BLIntegerCell.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLNetPointsCell : BLPointsCell
    {
        public BLNetPointsCell(TNetPointsCell transport) : base(transport)
        {
        }
    }
}
