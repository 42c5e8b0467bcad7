/*
 * Keeps the player's position as the transport's string, unparsed, next to the base text content.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLPlayerPositionCell : BLCell
	{
        public BLPlayerPositionCell(TPlayerPositionCell transport) : base(transport)
        {
            Position = transport.position;
        }

        public string Position { get; }
	}
}
