/*
 *		TRequestedReportTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "requested report types" data between service and clients.
	/// </summary>
	public class TRequestedReportTypes : TBaseTransportObject
	{
		/// <summary>
		/// One code per report kind a user can request. Related reports, such as the BY_DAYS
		/// variants, carry separate codes and must not share values. Every code must match its
		/// database row, and clients match on the field names exactly as written, so renaming one
		/// breaks them.
		/// </summary>
		public int ACTIVE_PLAYERS_LIST;
		public int AGENT_PLAYERS_BALANCE;
		public int COMPPOINTS_EARNINGS;
		public int EXPORT_OPERATIONS;
		public int FACE_BALANCE_TURNOVER_PER_MONEY_TYPE;
		public int GAME_BALANCE_FOR_COINS;
		public int LOTTERY_TICKETS;
		public int MONTHLY_REVENUE_FROM_PLAYERS;
		public int PLAYERS_BALANCE_TURNOVER_PER_FACE;
		public int PLAYERS_DEPOSIT_LIMITS;
		public int PLAYERS_EXCLUSIONS;
		public int PLAYERS_STACK_IN_ACTIVE_TOURNAMENTS;
		public int RAKE_FOR_STAKES;
		public int REVENUE_FROM_MICROGAMING_BINGO;
		public int REVENUE_PER_CLIENT_FROM_CASINO_GAMES;
		public int REVENUE_PER_CLIENT_FROM_CLUB;
		public int REVENUE_PER_CLIENT_FROM_CLUB_BY_DAYS;
		public int REVENUE_PER_COUNTRY;
		public int REVENUE_PER_COUNTRY_HOUSE_AND_REMOTE_CURRENCIES;
		public int REVENUE_PER_FACE;
		public int REVENUE_PER_FACE_BY_DAYS;
		public int REVENUE_PER_SLOT_MACHINE_AVAILABILITY_TYPE;
		public int TABLE_GAMES_STATISTICS;
		public int TOP_PLAYERS;
		public int TOURNAMENT_STATISTICS;
		public int TRANSACTIONS;
		public int WINNERS_LOSERS_LIST;
	}
}
