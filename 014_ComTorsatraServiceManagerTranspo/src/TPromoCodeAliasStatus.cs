/*
 *		TPromoCodeAliasStatus.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "promo code alias status" data between service and clients.
	/// </summary>
	public class TPromoCodeAliasStatus : TBaseTransportObject
	{
		/// <summary>
		/// Alias statuses, including a reserved-then-deleted state. Each code must match its
		/// database row.
		/// </summary>
		public int ACTIVE;
		public int DELETED;
		public int RESERVED;
		public int RESERVED_DELETED;
		public int USED;
	}
}
