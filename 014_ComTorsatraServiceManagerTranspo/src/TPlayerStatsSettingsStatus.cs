/*
 *		TPlayerStatsSettingsStatus.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "player stats settings status" data between service and clients.
	/// </summary>
	public class TPlayerStatsSettingsStatus : TBaseTransportObject
	{
		/// <summary>
		/// A stats setting is either active or stopped. Both codes must match the database.
		/// </summary>
		public int ACTIVE;
		public int STOPPED;
	}
}
