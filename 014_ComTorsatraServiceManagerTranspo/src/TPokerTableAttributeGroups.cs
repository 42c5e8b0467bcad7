/*
 *		TPokerTableAttributeGroups.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "poker table attribute groups" data between service and clients.
	/// </summary>
	public class TPokerTableAttributeGroups : TBaseTransportObject
	{
		/// <summary>
		/// These groups classify the entries in TPokerTableAttributes. Keep their codes aligned
		/// with the database.
		/// </summary>
		public int GAMEPLAY;
		public int GAME_TYPE;
		public int OFC_FANTASY;
		public int OTHER;
		public int SEATS;
	}
}
