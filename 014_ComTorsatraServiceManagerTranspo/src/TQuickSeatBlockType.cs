/*
 *		TQuickSeatBlockType.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "quick seat block type" data between service and clients.
	/// </summary>
	public class TQuickSeatBlockType : TBaseTransportObject
	{
		/// <summary>
		/// Most game kinds have both a SMART_TILE and a WIZARD variant, and each variant has its
		/// own code. Keep every code aligned with the database table.
		/// </summary>
		public int CHINESE_TABLES_SMART_TILE;
		public int CHINESE_TABLES_WIZARD;
		public int DIRECT_LINK;
		public int POKER_BOOST_SMART_TILE;
		public int POKER_BOOST_WIZARD;
		public int POKER_TABLES_SMART_TILE;
		public int POKER_TABLES_WIZARD;
		public int RUMMY_TABLES_SMART_TILE;
		public int RUMMY_TABLES_WIZARD;
		public int TABLE_LIST;
		public int TOURNAMENT_LIST;
		public int WINDFALLS_SMART_TILE;
		public int WINDFALL_LIST;
	}
}
