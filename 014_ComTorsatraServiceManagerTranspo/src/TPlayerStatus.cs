/*
 *		TPlayerStatus.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "player status" data between service and clients.
	/// </summary>
	public class TPlayerStatus : TBaseTransportObject
	{
		/// <summary>
		/// Six account status codes. Each must equal its database value, and the field names are
		/// what clients read.
		/// </summary>
		public int ACTIVE;
		public int DELETED;
		public int FAILED;
		public int LOCKED;
		public int PENDING;
		public int RESTRICTED;
	}
}
