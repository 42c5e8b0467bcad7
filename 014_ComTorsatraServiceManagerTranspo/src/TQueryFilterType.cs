/*
 *		TQueryFilterType.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user 'query Filter Type' data between service and clients.
	/// </summary>
	public class TQueryFilterType : TBaseTransportObject
	{
		/// <summary>
		/// One code per field a query can filter on. The history-prefixed fields are separate
		/// filters from their plain counterparts, with separate codes. Names are serialized as
		/// written.
		/// </summary>
		public int chatMessageSenderName;
		public int clanMemberLogin;
		public int gamerLogin;
		public int gamerNickname;
		public int gamerShortId;
		public int historyGamerLogin;
		public int historyGamerNickname;
		public int historyGamerShortId;
		public int loggedSessionPlayerLogin;
		public int playerEmail;
		public int playerLogin;
		public int playerNickname;
		public int playerShortId;
	}
}
