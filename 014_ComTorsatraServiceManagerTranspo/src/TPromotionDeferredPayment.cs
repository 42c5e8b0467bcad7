/*
 *		TPromotionDeferredPayment.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "promotion deferred payment" data between service and clients.
	/// </summary>
	public class TPromotionDeferredPayment : TBaseTransportObject
	{
		/// <summary>
		/// One code per rule for scheduling a deferred promotion payment. Each must match the
		/// database.
		/// </summary>
		public int FIRST_DAY_OF_NEXT_MONTH;
		public int FIRST_WEEKDAY_OF_NEXT_MONTH;
		public int NEAREST_WEEKDAY;
		public int NEXT_DAY;
		public int NEXT_HOUR;
		public int WEEKDAY_OF_NEXT_WEEK;
	}
}
