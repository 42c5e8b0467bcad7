/*
 *		TPromoUsageStatuses.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "promo usages statuses" data between service and clients.
	/// </summary>
	public class TPromoUsageStatuses : TBaseTransportObject
	{
		/// <summary>
		/// One code per promo usage outcome. Each must equal the database value; unassigned fields
		/// read as 0.
		/// </summary>
		public int DEFERRED_PAYMENT;
		public int FAILED;
		public int NEED_APPROVAL;
		public int PENDING;
		public int SUCCESSFUL;
	}
}
