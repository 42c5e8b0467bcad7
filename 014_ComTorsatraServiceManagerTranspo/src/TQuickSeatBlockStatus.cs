/*
 *		TQuickSeatBlockStatus.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "quick seat block status" data between service and clients.
	/// </summary>
	public class TQuickSeatBlockStatus : TBaseTransportObject
	{
		/// <summary>
		/// A quick seat block is either active or inactive. Both codes come from the database.
		/// </summary>
		public int ACTIVE;
		public int INACTIVE;
	}
}
