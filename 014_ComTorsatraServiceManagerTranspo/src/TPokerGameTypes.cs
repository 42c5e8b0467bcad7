/*
 *		TPokerGameTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "poker game types" data between service and clients.
	/// </summary>
	public class TPokerGameTypes : TBaseTransportObject
	{
		/// <summary>
		/// Betting structure codes for poker games. Each one must match the database table.
		/// </summary>
		public int limit;
		public int noLimit;
		public int potLimit;
	}
}
