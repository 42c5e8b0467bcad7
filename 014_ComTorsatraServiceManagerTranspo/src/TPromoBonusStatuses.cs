/*
 *		TPromoBonusStatuses.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "promo bonus stastuses" data between service and clients.
	/// </summary>
	public class TPromoBonusStatuses : TBaseTransportObject
	{
		/// <summary>
		/// Current bonus states. These are a subset of the history kinds, but each class carries
		/// its own database codes.
		/// </summary>
		public int ACTIVE;
		public int CANCELED;
		public int FAILED;
		public int FRAUD;
		public int QUEUED;
		public int RELEASED;
		public int WAITING;
	}
}
