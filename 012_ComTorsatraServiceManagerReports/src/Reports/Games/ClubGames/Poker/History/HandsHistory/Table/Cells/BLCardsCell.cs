/*
 * Keeps the transport cell's cards string unchanged beside the text content; combination and
 * discarded cells build on it.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal class BLCardsCell : BLCell
	{
		public BLCardsCell(TCardsCell transport) : base(transport)
		{
		    Cards = transport.cards;
		}

        public string Cards { get; }
	}
}
