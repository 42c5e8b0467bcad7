/*
 *		TTournamentPrizePoolUsages.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "tournament prize pool usages" data between service and clients.
	/// </summary>
	public class TTournamentPrizePoolUsages : TBaseTransportObject
	{
		/// <summary>
		/// Where a tournament prize pool goes. Each code comes from the database.
		/// </summary>
		public int house;
		public int self;
		public int targetTournament;
	}
}
