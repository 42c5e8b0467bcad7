/*
 *		TPlayerHandAttributeGroup.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "player hand attribute group" data between service and clients.
	/// </summary>
	public class TPlayerHandAttributeGroup : TBaseTransportObject
	{
		/// <summary>
		/// These groups cover the betting streets plus non-street categories. Each value must match
		/// its database row.
		/// </summary>
		public int FLOP;
		public int GAMEPLAY;
		public int PLAYER_INFORMATION;
		public int PREFLOP;
		public int RESULTS;
		public int RIVER;
		public int SUSPICIOUS;
		public int TURN;
	}
}
