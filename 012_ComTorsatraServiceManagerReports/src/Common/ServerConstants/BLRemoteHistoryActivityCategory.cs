/*
 * Converts the eighteen remote history activity category codes of a TRemoteHistoryActivityCategory
 * transport object into read-only BLBaseGUID properties. The categories cover poker and Chinese
 * poker formats, casino play, player and house transfers, prizes, rewards and conversions. The
 * constructor reads each transport field once and wraps it with 0 as the first BLBaseGUID
 * argument, and nothing changes after construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRemoteHistoryActivityCategory
    {
        /// <summary>
        /// A null argument throws NullReferenceException when CASINO is read, before any property
        /// is set.
        /// </summary>
        public BLRemoteHistoryActivityCategory(TRemoteHistoryActivityCategory remoteHistoryActivityCategory)
        {
            Casino = new BLBaseGUID(0, remoteHistoryActivityCategory.CASINO);
            ChinesePoker = new BLBaseGUID(0, remoteHistoryActivityCategory.CHINESE_POKER);
            CompPointsExchange = new BLBaseGUID(0, remoteHistoryActivityCategory.COMP_POINTS_EXCHANGE);
            ContestPrize = new BLBaseGUID(0, remoteHistoryActivityCategory.CONTEST_PRIZE);
            KnockoutBountyPrize = new BLBaseGUID(0, remoteHistoryActivityCategory.KNOCKOUT_BOUNTY_PRIZE);
            Poker = new BLBaseGUID(0, remoteHistoryActivityCategory.POKER);
            PokerTourney = new BLBaseGUID(0, remoteHistoryActivityCategory.POKER_TOURNEY);
            PokerSng = new BLBaseGUID(0, remoteHistoryActivityCategory.POKER_SNG);
            PromotionReward = new BLBaseGUID(0, remoteHistoryActivityCategory.PROMOTION_REWARD);
            // The transport names REMOTE_PLAYER2HOUSE and REMOTE_PLAYER2PLAYER become
            // RemotePlayer2House and RemotePlayer2Player.
            RemotePlayer2House = new BLBaseGUID(0, remoteHistoryActivityCategory.REMOTE_PLAYER2HOUSE);
            RemotePlayer2Player = new BLBaseGUID(0, remoteHistoryActivityCategory.REMOTE_PLAYER2PLAYER);
            TicketToCashConversion = new BLBaseGUID(0, remoteHistoryActivityCategory.TICKET_TO_CASH_CONVERSION);
            PokerWindfall = new BLBaseGUID(0, remoteHistoryActivityCategory.POKER_WINDFALL);
            ChinesePokerSng = new BLBaseGUID(0, remoteHistoryActivityCategory.CHINESE_POKER_SNG);
            ChinesePokerTourney = new BLBaseGUID(0, remoteHistoryActivityCategory.CHINESE_POKER_TOURNEY);
            ChinesePokerWindfall = new BLBaseGUID(0, remoteHistoryActivityCategory.CHINESE_POKER_WINDFALL);
            GameBonusRelease = new BLBaseGUID(0, remoteHistoryActivityCategory.GAME_BONUS_RELEASE);
            // The transport field BOUNTY_JP_WIN is exposed under the longer name BountyJackpotWin,
            // so a search by the transport name will not find the property.
            BountyJackpotWin = new BLBaseGUID(0, remoteHistoryActivityCategory.BOUNTY_JP_WIN);
        }

        /// <summary>
        /// Get-only auto-properties can be assigned only in the constructor. Adding a category
        /// needs both a property and a constructor line, or the new property reads as null.
        /// </summary>
        public BLBaseGUID Casino { get; }

        public BLBaseGUID ChinesePoker { get; }

        public BLBaseGUID CompPointsExchange { get; }

        public BLBaseGUID ContestPrize { get; }

        public BLBaseGUID KnockoutBountyPrize { get; }

        public BLBaseGUID Poker { get; }

        public BLBaseGUID PokerTourney { get; }

        public BLBaseGUID PokerSng { get; }

        public BLBaseGUID PromotionReward { get; }

        public BLBaseGUID RemotePlayer2House { get; }

        public BLBaseGUID RemotePlayer2Player { get; }
        
        public BLBaseGUID TicketToCashConversion { get; }

        public BLBaseGUID PokerWindfall { get; }
        
        public BLBaseGUID ChinesePokerSng { get; }
        
        public BLBaseGUID ChinesePokerTourney { get; }
        
        public BLBaseGUID ChinesePokerWindfall { get; }

        public BLBaseGUID GameBonusRelease { get; }

        public BLBaseGUID BountyJackpotWin { get; }
    }
}
