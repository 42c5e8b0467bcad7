/*
 *		TPromoBonusHistoryType.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "promo bonus history type" data between service and clients.
	/// </summary>
	public class TPromoBonusHistoryType : TBaseTransportObject
	{
		/// <summary>
		/// History entries record each bonus state change. The set is wider than
		/// TPromoBonusStatuses, so keep its codes separate.
		/// </summary>
		public int ACTIVATED;
		public int CANCELED;
		public int CREATED;
		public int FAILED;
		public int FRAUD;
		public int PART_RELEASED;
		public int QUEUED;
		public int RELEASED;
		public int UNSEALED;
		public int WAITING;
	}
}
