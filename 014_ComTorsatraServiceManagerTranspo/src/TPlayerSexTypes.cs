/*
 *		TPlayerSexTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "player sex types" data between service and clients.
	/// </summary>
	public class TPlayerSexTypes : TBaseTransportObject
	{
		/// <summary>
		/// Three codes, including one for an unspecified value. All of them come from the database
		/// table.
		/// </summary>
		public int female;
		public int male;
		public int notspecified;
	}
}
