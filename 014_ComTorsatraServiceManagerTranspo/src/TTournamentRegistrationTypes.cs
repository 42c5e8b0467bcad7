/*
 *		TTournamentRegistrationTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "tournament registration types" data between service and clients.
	/// </summary>
	public class TTournamentRegistrationTypes : TBaseTransportObject
	{
		/// <summary>
		/// What a player can pay a tournament registration with. Each code must match the database.
		/// </summary>
		public int balance;
		public int compPoints;
		public int ticket;
		public int tournamentMoney;
	}
}
