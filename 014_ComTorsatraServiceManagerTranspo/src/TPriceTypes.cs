/*
 *		TPriceTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "price types" data between service and clients.
	/// </summary>
	public class TPriceTypes : TBaseTransportObject
	{
		/// <summary>
		/// One code per price source. DIA also appears in TProductTypes, but the two are separate
		/// fields.
		/// </summary>
		public int APP_STORE;
		public int DIA;
		public int PLAY_STORE;
	}
}
