/*
 *		TPokerTableAttributes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "poker table attributes" data between service and clients.
	/// </summary>
	public class TPokerTableAttributes : TBaseTransportObject
	{
		/// <summary>
		/// One code per table attribute. The SEATS_* fields give one code per table size and
		/// FANTASY_* one per fantasy mode. Abbreviations such as DP stay exactly as named because
		/// clients match on the serialized name.
		/// </summary>
		public int ALL_IN_CASHOUT;
		public int ALL_IN_OR_FOLD;
		public int ANONYMOUS;
		public int ANTE;
		public int BOMB_POT;
		public int BOOST;
		public int BUTTON_BLIND;
		public int CAP;
		public int CLAN;
		public int DP;
		public int FANTASY_CLASSIC;
		public int FANTASY_NONE;
		public int FANTASY_PROGRESSIVE_CLASSIC;
		public int FANTASY_PROGRESSIVE_UNLIMITED;
		public int FANTASY_UNLIMITED;
		public int FLIPOUT;
		public int JACKPOT;
		public int PASSWORD;
		public int PRIVATE;
		public int REGULAR;
		public int RESTRADDLE;
		public int RUN_IT_THREE_TIMES;
		public int RUN_IT_TWICE;
		public int SEATS_10_MAX;
		public int SEATS_3_MAX;
		public int SEATS_4_MAX;
		public int SEATS_5_MAX;
		public int SEATS_6_MAX;
		public int SEATS_7_MAX;
		public int SEATS_8_MAX;
		public int SEATS_9_MAX;
		public int SEATS_HEADS_UP;
		public int STRADDLE;
		public int TABLE;
	}
}
