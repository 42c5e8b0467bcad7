/*
 *		TPlayerAttributeImportance.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "player attribute importance" data between service and clients.
	/// </summary>
	public class TPlayerAttributeImportance : TBaseTransportObject
	{
		/// <summary>
		/// Only two importance levels exist here. Each value must equal its database code.
		/// Unassigned fields read as 0.
		/// </summary>
		public int IMPORTANT;
		public int NORMAL;
	}
}
