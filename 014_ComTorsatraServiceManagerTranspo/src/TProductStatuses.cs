/*
 *		TProductStatuses.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "product statuses" data between service and clients.
	/// </summary>
	public class TProductStatuses : TBaseTransportObject
	{
		/// <summary>
		/// A product is either active or disabled. Both codes come from the database.
		/// </summary>
		public int ACTIVE;
		public int DISABLED;
	}
}
