/*
 *		TRemoteGameSessionStatus.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "remote game session status" data between service and clients.
	/// </summary>
	public class TRemoteGameSessionStatus : TBaseTransportObject
	{
		/// <summary>
		/// A remote game session is either started or finished. Both codes come from the database.
		/// </summary>
		public int finished;
		public int started;
	}
}
