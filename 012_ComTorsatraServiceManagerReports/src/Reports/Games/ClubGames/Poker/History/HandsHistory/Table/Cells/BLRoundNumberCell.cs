/*
 * Round numbers reuse BLIntegerCell, so the value is a nullable long with no extra members.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLRoundNumberCell : BLIntegerCell
    {
        public BLRoundNumberCell(TRoundNumberCell transport) : base(transport)
        {
        }
    }
}
