/*
 *		TRemoteHistoryActivityStatus.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "remote history activity status" data between service and clients.
	/// </summary>
	public class TRemoteHistoryActivityStatus : TBaseTransportObject
	{
		/// <summary>
		/// Only complete and error exist. Both codes must match the database.
		/// </summary>
		public int complete;
		public int error;
	}
}
