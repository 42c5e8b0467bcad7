/*
 *		TScheduledTournamentType.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user 'scheduled tourney type' data between service and clients.
	/// </summary>
	public class TScheduledTournamentType : TBaseTransportObject
	{
		/// <summary>
		/// Three scheduled tournament kinds. Each code must match its database value.
		/// </summary>
		public int freeroll;
		public int guaranteed;
		public int regular;
	}
}
