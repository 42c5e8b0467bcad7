/*
 *		TSessionClientTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "session client types" data between service and clients.
	/// </summary>
	public class TSessionClientTypes : TBaseTransportObject
	{
		/// <summary>
		/// One code per client platform, including an UNKNOWN code. Each code must match the
		/// database table, and names such as WIN32 and HTML5MOBILE are serialized as written.
		/// </summary>
		public int ANDROID;
		public int FLASH;
		public int HTML5CASINO;
		public int HTML5DESKTOP;
		public int HTML5MOBILE;
		public int IOS;
		public int MAC;
		public int SM;
		public int UNKNOWN;
		public int WEB;
		public int WEBSM;
		public int WIN32;
	}
}
