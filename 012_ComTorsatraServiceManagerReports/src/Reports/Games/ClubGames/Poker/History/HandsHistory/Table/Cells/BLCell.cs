/*
 * Root of the cell types, holding only text content. Empty builds a new empty-content cell on each
 * access, and CellsFactory returns it for null input.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Table.Cells
{
	internal class BLCell
	{
	    public static BLCell Empty
	    {
	        get { return new BLCell(string.Empty); }
	    }

	    private BLCell(string content)
	    {
	        Content = content;
	    }

        public BLCell(TCell transport) : this(transport.content)
        {
        }

        public string Content { get; }
	}
}
