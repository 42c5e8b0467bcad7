/*
 *		TUserAccessAreas.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user 'access areas' data between service and clients.
	/// </summary>
	public class TUserAccessAreas : TBaseTransportObject
	{
		/// <summary>
		/// One code per area an access rule can control. The filter codes are separate per target:
		/// casino games, players, tables and tournaments. Each code must match the database, and
		/// clients match on these field names exactly as written.
		/// </summary>
		public int AFFILIATE_LOGIN;
		public int AFFILIATE_REGISTRATION;
		public int AGENT_DEPOSIT;
		public int AGENT_LOGIN;
		public int AGENT_REGISTRATION;
		public int CONTESTS_CASINO_GAMES_FILTER;
		public int CONTESTS_PLAYERS_FILTER;
		public int CONTESTS_TABLES_FILTER;
		public int CONTESTS_TOURNAMENTS_FILTER;
		public int CREATE_PRIVATE_TABLE;
		public int GAME_BONUS_GAMES_FILTER;
		public int LOBBY_HIDE_REMOTE_TOURNAMENTS;
		public int NEWS_PLAYERS_FILTER;
		public int PLAYER_CHAT;
		public int PLAYER_DEPOSIT;
		public int PLAYER_LOGIN;
		public int PLAYER_NOTIFICATION;
		public int PLAYER_REGISTRATION;
		public int PRIVATE_CLUB_GAMES;
		public int PROMO_CODE_PLAYERS_FILTER;
		public int QUICK_SEAT_PLAYERS_FILTER;
		public int SINGLE_GAME;
		public int STATISTICS_DATA_FILTER;
		public int TOURNAMENT;
	}
}
