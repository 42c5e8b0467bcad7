/*
 * Keeps the transport's nullable integer value as a long?. The points, round number and seat
 * number cells derive from it.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLIntegerCell : BLCell
    {
        public BLIntegerCell(TIntegerCell transport) : base(transport)
        {
            Value = transport.value;
        }

        public long? Value { get; }
    }
}
