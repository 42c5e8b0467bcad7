/*
 *		TPlayerNotificationType.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "player notification type" data between service and clients.
	/// </summary>
	public class TPlayerNotificationType : TBaseTransportObject
	{
		/// <summary>
		/// One code per channel a player notification goes to. The codes must match the database,
		/// and names are serialized as written.
		/// </summary>
		public int MAIN_LOBBY;
		public int PUSH_ANDROID;
		public int PUSH_IOS;
		public int SMS_MESSAGE;
		public int TABLES;
	}
}
