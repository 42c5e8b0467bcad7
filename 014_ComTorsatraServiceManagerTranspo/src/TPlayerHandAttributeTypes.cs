/*
 *		TPlayerHandAttributeTypes.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// This Class is used to transport user "player hand attribute types" data between service and clients.
	/// </summary>
	public class TPlayerHandAttributeTypes : TBaseTransportObject
	{
		/// <summary>
		/// One code per tracked hand statistic. A C# identifier cannot start with a digit, which is
		/// why _3BET_PF has a leading underscore; that underscore is also its serialized name.
		/// Short names such as FE or PFR must stay exactly as written, because clients match on
		/// them.
		/// </summary>
		public int ATT_STEAL;
		public int BET_FLOP;
		public int BET_RIVER;
		public int BET_TURN;
		public int CALL_3BET_F;
		public int CALL_3BET_PF;
		public int CALL_3BET_R;
		public int CALL_3BET_T;
		public int CALL_FLOP;
		public int CALL_RIVER;
		public int CALL_TURN;
		public int CBET_FLOP;
		public int COULD_3BET_PF;
		public int COULD_ATT_STEAL;
		public int COULD_CBET_F;
		public int FACED_3BET_F;
		public int FACED_3BET_PF;
		public int FACED_3BET_R;
		public int FACED_3BET_T;
		public int FACED_CBET_F;
		public int FACED_STEAL;
		public int FE;
		public int FOLD_3BET_F;
		public int FOLD_3BET_PF;
		public int FOLD_3BET_R;
		public int FOLD_3BET_T;
		public int FOLD_FLOP;
		public int FOLD_PREFLOP;
		public int FOLD_RIVER;
		public int FOLD_STEAL;
		public int FOLD_TURN;
		public int FR;
		public int FSH;
		public int HAND_WON;
		public int NEW_PLAYER;
		public int PBL;
		public int PFR;
		public int RAISED_CBET_F;
		public int RAISE_FLOP;
		public int RAISE_RIVER;
		public int RAISE_TURN;
		public int SAW_FLOP;
		public int SAW_RIVER;
		public int SAW_TURN;
		public int VPIP;
		public int WSD;
		public int WTSD;
		public int _3BET_PF;
	}
}
