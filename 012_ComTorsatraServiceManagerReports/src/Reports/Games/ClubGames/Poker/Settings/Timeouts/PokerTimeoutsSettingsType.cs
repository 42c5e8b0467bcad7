/*
 * Categories of poker timeout settings with explicit values 0 to 5; Timeouts is the default.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    internal enum PokerTimeoutsSettingsType
    {
        Timeouts = 0,
        Dealing = 1,
        AnimationTime = 2,
        BuyinObligation = 3,
        InactivitySettings = 4,
        Rematch = 5
    }
}
