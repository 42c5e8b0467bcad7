/*
 *		TPlayerGroupStatus.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "player group status" data between service and clients.
	/// </summary>
	public class TPlayerGroupStatus : TBaseTransportObject
	{
		/// <summary>
		/// A group is either active or deleted here. Both codes come from the database table.
		/// </summary>
		public int ACTIVE;
		public int DELETED;
	}
}
