/*
 *		TPromotionPriorities.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "promotion priorities" data between service and clients.
	/// </summary>
	public class TPromotionPriorities : TBaseTransportObject
	{
		/// <summary>
		/// Three priority codes, including NA. All come from the database table.
		/// </summary>
		public int IMPORTANT;
		public int NA;
		public int REGULAR;
	}
}
