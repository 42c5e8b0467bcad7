/*
 *		TPlayerLevelChangeStatuses.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "player level change statuses" data between service and clients.
	/// </summary>
	public class TPlayerLevelChangeStatuses : TBaseTransportObject
	{
		/// <summary>
		/// The spelling "cancelled" is part of the serialized name. The three codes must match the
		/// database.
		/// </summary>
		public int approved;
		public int cancelled;
		public int pending;
	}
}
