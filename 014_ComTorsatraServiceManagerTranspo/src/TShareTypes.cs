/*
 *		TShareTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "share types" data between service and clients.
	/// </summary>
	public class TShareTypes : TBaseTransportObject
	{
		/// <summary>
		/// Sharing scope codes. They must match the database.
		/// </summary>
		public int local;
		public int network;
		public int shared;
	}
}
