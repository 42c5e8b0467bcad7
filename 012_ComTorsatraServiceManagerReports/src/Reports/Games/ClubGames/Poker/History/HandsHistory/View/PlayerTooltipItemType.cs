/*
 * Kinds of items in a player tooltip, numbered implicitly from ThirdPartySoft at 0 to Disconnect
 * at 8.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.View
{
    internal enum PlayerTooltipItemType
    {
        ThirdPartySoft = 0,
        Jackpot,
        BountyJackpot,
        CaptchaPassed,
        CaptchaFailed,
        BanActive,
        BanCompleted,
        Kicked,
        Disconnect
    }
}
