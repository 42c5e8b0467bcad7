/*
 *		TTournamentAttributeGroups.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "tournament attribute groups" data between service and clients.
	/// </summary>
	public class TTournamentAttributeGroups : TBaseTransportObject
	{
		/// <summary>
		/// These groups classify the entries in TTournamentAttributes. Keep their codes aligned
		/// with the database.
		/// </summary>
		public int CONTRIBUTIONS;
		public int GAMEPLAY;
		public int GAME_TYPE;
		public int OFC_FANTASY;
		public int OTHER;
		public int PRIZES;
		public int SATELLITES;
		public int SEATS;
	}
}
