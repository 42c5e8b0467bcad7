/*
 * Gives caption cells their own type; only the base text content is kept from the transport.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
    internal class BLCaptionCell : BLCell
    {
        public BLCaptionCell(TCaptionCell transport) : base(transport)
        {
        }
    }
}
