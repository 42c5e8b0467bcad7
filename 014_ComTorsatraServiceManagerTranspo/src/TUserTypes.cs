/*
 *		TUserTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user 'user types' data between service and clients.
	/// </summary>
	public class TUserTypes : TBaseTransportObject
	{
		/// <summary>
		/// The kinds of account user. Each code must equal its database value.
		/// </summary>
		public int admin;
		public int agent;
		public int bot;
		public int player;
		public int webmaster;
	}
}
