/*
 *		TPromotionRecurrence.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "promotion recurrence" data between service and clients.
	/// </summary>
	public class TPromotionRecurrence : TBaseTransportObject
	{
		/// <summary>
		/// The units in which a promotion can recur. Each code must match its database row.
		/// </summary>
		public int DAY;
		public int HOUR;
		public int MONTH;
		public int WEEK;
	}
}
