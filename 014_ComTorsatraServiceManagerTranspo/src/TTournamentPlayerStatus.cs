/*
 *		TTournamentPlayerStatus.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "tournament player status" data between service and clients.
	/// </summary>
	public class TTournamentPlayerStatus : TBaseTransportObject
	{
		/// <summary>
		/// Each end state has a NOT_PLAYED variant with its own code. Keep all eight codes aligned
		/// with the database.
		/// </summary>
		public int CANCELED;
		public int CANCELED_NOT_PLAYED;
		public int FINISHED;
		public int FINISHED_NOT_PLAYED;
		public int KICKED_OUT;
		public int KICKED_OUT_NOT_PLAYED;
		public int REGISTERED;
		public int UNREGISTERED;
	}
}
