/*
 * Seat numbers reuse BLIntegerCell, and the value is null when the transport gives none.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLSeatNumberCell : BLIntegerCell
    {
        public BLSeatNumberCell(TSeatNumberCell transport) : base(transport)
        {
        }
    }
}
