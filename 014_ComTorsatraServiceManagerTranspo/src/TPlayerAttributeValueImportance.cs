/*
 *		TPlayerAttributeValueImportance.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "player attribute value importance" data between service and clients.
	/// </summary>
	public class TPlayerAttributeValueImportance : TBaseTransportObject
	{
		/// <summary>
		/// Four importance codes for attribute values. Each code must match the database table, and
		/// the field names are what clients receive.
		/// </summary>
		public int ALERT;
		public int MAJOR;
		public int MINOR;
		public int NORMAL;
	}
}
