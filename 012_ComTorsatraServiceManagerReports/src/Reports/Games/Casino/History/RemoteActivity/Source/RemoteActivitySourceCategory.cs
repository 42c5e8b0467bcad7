/*
 * Remote activity source categories, explicit values 0 to 17, spanning casino, poker and chinese
 * poker formats, prizes, rewards, transfers and conversions; values are not grouped by game, e.g.
 * Poker is 5 and PokerWindfall 12.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
    public enum RemoteActivitySourceCategory
    {
        Casino = 0,
        ChinesePoker = 1,
        CompPointsExchange = 2,
        ContestPrize = 3,
        KnockoutBountyPrize = 4,
        Poker = 5,
        PokerTourney = 6,
        PokerSng = 7,
        PromotionReward = 8,
        RemotePlayer2House = 9,
        RemotePlayer2Player = 10,
        TicketToCashConversion = 11,
        PokerWindfall = 12,
        ChinesePokerSng = 13,
        ChinesePokerTourney = 14,
        ChinesePokerWindfall = 15,
        GameBonusRelease = 16,
        BountyJackpotWin = 17
    }
}
