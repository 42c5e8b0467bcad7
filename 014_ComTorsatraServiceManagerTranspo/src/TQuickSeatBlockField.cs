/*
 *		TQuickSeatBlockField.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "quick seat block field" data between service and clients.
	/// </summary>
	public class TQuickSeatBlockField : TBaseTransportObject
	{
		/// <summary>
		/// One code per field a quick seat block can show. Each must equal its database value.
		/// </summary>
		public int BANNER;
		public int DESCRIPTION;
		public int GAME;
		public int HEADER;
		public int NUMBER_OF_GAMES;
		public int SEATS;
		public int STAKES;
		public int TOURNAMENT_BUY_IN_COST;
	}
}
