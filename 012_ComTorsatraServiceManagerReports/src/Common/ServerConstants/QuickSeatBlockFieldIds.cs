/*
 * Converts the eight quick seat block field identifiers of a TQuickSeatBlockField into BLBaseGUID
 * values, built once in the constructor and exposed read-only. Each property carries the name of
 * its upper-case transport member converted to Pascal case, so NUMBER_OF_GAMES becomes
 * NumberOfGames and TOURNAMENT_BUY_IN_COST becomes TournamentBuyInCost.
 */
using BizLogic = Com.Torsatra.ServiceManager.BizLogic;
using TransportLayer = Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
	/// <summary>
	/// TQuickSeatBlockField
	/// </summary>
	public class QuickSeatBlockFieldIds
	{
		/// <summary>
		/// None of these properties has a setter, so the values read here stay fixed for the life
		/// of the instance.
		/// </summary>
		public QuickSeatBlockFieldIds(TransportLayer.TQuickSeatBlockField quickSeatBlockField)
		{
			Banner = new BizLogic.BLBaseGUID(0, quickSeatBlockField.BANNER);
			Description = new BizLogic.BLBaseGUID(0, quickSeatBlockField.DESCRIPTION);
			Game = new BizLogic.BLBaseGUID(0, quickSeatBlockField.GAME);
			Header = new BizLogic.BLBaseGUID(0, quickSeatBlockField.HEADER);
			NumberOfGames = new BizLogic.BLBaseGUID(0, quickSeatBlockField.NUMBER_OF_GAMES);
			Seats = new BizLogic.BLBaseGUID(0, quickSeatBlockField.SEATS);
			Stakes = new BizLogic.BLBaseGUID(0, quickSeatBlockField.STAKES);
			TournamentBuyInCost = new BizLogic.BLBaseGUID(0, quickSeatBlockField.TOURNAMENT_BUY_IN_COST);
		}
		
		public BizLogic.BLBaseGUID Banner { get; }
		public BizLogic.BLBaseGUID Description { get; }
		public BizLogic.BLBaseGUID Game { get; }
		public BizLogic.BLBaseGUID Header { get; }
		public BizLogic.BLBaseGUID NumberOfGames { get; }
		public BizLogic.BLBaseGUID Seats { get; }
		public BizLogic.BLBaseGUID Stakes { get; }
		public BizLogic.BLBaseGUID TournamentBuyInCost { get; }
	}
}
