/*
 * Points are whole numbers here, stored as the nullable long of BLIntegerCell.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLPointsCell : BLIntegerCell
    {
        public BLPointsCell(TPointsCell transport) : base(transport)
        {
        }
    }
}
