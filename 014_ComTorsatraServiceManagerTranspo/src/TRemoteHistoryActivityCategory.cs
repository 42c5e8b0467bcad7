/*
 *		TRemoteHistoryActivityCategory.cs, .swf
 *		
 *		DATABASE TABLE TYPE so change those values only. ! VERY IMPORTANT !  
 */

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    /// <summary>
    /// This Class is used to transport user "Remote History Activity Category" data between service and clients.
    /// </summary>
    public class TRemoteHistoryActivityCategory : TBaseTransportObject
    {
        /// <summary>
        /// One code per category of remote history activity. Poker and chinese poker each split
        /// into cash, SNG, tourney and windfall codes, and each code is distinct.
        /// REMOTE_PLAYER2HOUSE and REMOTE_PLAYER2PLAYER are serialized as written.
        /// </summary>
        public int BOUNTY_JP_WIN;
        public int CASINO;
        public int CHINESE_POKER;
        public int CHINESE_POKER_SNG;
        public int CHINESE_POKER_TOURNEY;
        public int CHINESE_POKER_WINDFALL;
        public int COMP_POINTS_EXCHANGE;
        public int CONTEST_PRIZE;
        public int GAME_BONUS_RELEASE;
        public int KNOCKOUT_BOUNTY_PRIZE;
        public int POKER;
        public int POKER_SNG;
        public int POKER_TOURNEY;
        public int POKER_WINDFALL;
        public int PROMOTION_REWARD;
        public int REMOTE_PLAYER2HOUSE;
        public int REMOTE_PLAYER2PLAYER;
        public int TICKET_TO_CASH_CONVERSION;
    }
}
