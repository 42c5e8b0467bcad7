/*
 *		TTournamentAttributes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "tournament attributes" data between service and clients.
	/// </summary>
	public class TTournamentAttributes : TBaseTransportObject
	{
		/// <summary>
		/// Every field is a public int with no initializer, so each reads 0 on a new instance until
		/// it is assigned, and a zero alone does not tell one attribute from another.
		/// </summary>
		public int ALL_IN_OR_FOLD;
		public int ALL_IN_TOURNAMENT;
		public int ANONYMOUS;
		public int BOMB_POT;
		public int BOOST;
		public int BOUNTY_JACKPOT;
		public int BUTTON_BLIND;
		public int DEAL_MAKING;
		public int DENY_REBUYS_IN_PRIZES;
		/// <summary>
		/// These five FANTASY_ fields share their names with fields in TPokerTableAttributes, but
		/// they belong to a separate class, so their values are set apart from those.
		/// </summary>
		public int FANTASY_CLASSIC;
		public int FANTASY_NONE;
		public int FANTASY_PROGRESSIVE_CLASSIC;
		public int FANTASY_PROGRESSIVE_UNLIMITED;
		public int FANTASY_UNLIMITED;
		public int FLIPOUT;
		public int FREEROLL;
		public int FREEZEOUT;
		public int GTD;
		public int INTERNATIONAL;
		public int KNOCKOUT;
		public int LATE_REGISTRATION;
		public int LIVE_TOURNAMENT;
		public int LR_PROTECTION;
		public int MAIN_EVENT;
		public int MULTI_ENTRY;
		public int PASSWORD;
		public int REBUY;
		public int REBUY_ADDON;
		public int REBUY_FOR_ALL_IN;
		public int REGULAR;
		public int RE_ENTRY;
		public int SATELLITE;
		/// <summary>
		/// The fields run in text order, so SEATS_10_MAX comes before SEATS_3_MAX; the order does
		/// not follow seat counts.
		/// </summary>
		public int SEATS_10_MAX;
		public int SEATS_3_MAX;
		public int SEATS_4_MAX;
		public int SEATS_5_MAX;
		public int SEATS_6_MAX;
		public int SEATS_7_MAX;
		public int SEATS_8_MAX;
		public int SEATS_9_MAX;
		public int SEATS_HEADS_UP;
		public int SHOOTOUT;
		public int SIT_N_GO;
		public int TIME_LIMITED;
		public int TOURNAMENT;
		public int TOURNAMENT_JACKPOT;
		public int USE_SERIES_PLAYERS;
	}
}
