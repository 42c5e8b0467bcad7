/*
 *		TSessionClientCategory.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "session client category" data between service and clients.
	/// </summary>
	public class TSessionClientCategory : TBaseTransportObject
	{
		/// <summary>
		/// Broad client categories. Each session type maps into one of these; the codes come from
		/// the database.
		/// </summary>
		public int ADMIN;
		public int CLIENT_DESKTOP;
		public int CLIENT_MOBILE;
		public int OTHER;
	}
}
