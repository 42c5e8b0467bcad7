/*
 *		TTransferStatuses.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "transfer statuses" data between service and clients.
	/// </summary>
	public class TTransferStatuses : TBaseTransportObject
	{
		/// <summary>
		/// The spelling "cancelled" is serialized as written. The three codes must match the
		/// database.
		/// </summary>
		public int approved;
		public int cancelled;
		public int pending;
	}
}
