/*
 *		TPromotionStatuses.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "promotion statuses" data between service and clients.
	/// </summary>
	public class TPromotionStatuses : TBaseTransportObject
	{
		/// <summary>
		/// Lowercase names are the serialized member names. The three codes must match the
		/// database.
		/// </summary>
		public int active;
		public int closed;
		public int inactive;
	}
}
