/*
 *		TTournamentResultNotificationType.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "tournament result notification type" data between service and clients.
	/// </summary>
	public class TTournamentResultNotificationType : TBaseTransportObject
	{
		/// <summary>
		/// The tournament results that trigger a notification. Each code must match its database
		/// row.
		/// </summary>
		public int inPrizes;
		public int onFirst;
		public int wonTickets;
	}
}
