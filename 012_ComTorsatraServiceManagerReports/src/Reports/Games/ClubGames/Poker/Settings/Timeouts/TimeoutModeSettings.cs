/*
 * Holds three optional decimal timeout values that are set once in the constructor and then
 * exposed through get-only properties.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    internal class TimeoutModeSettings
    {
        /// <summary>
        /// Any argument may be null, and each value is stored as given, with no default and no
        /// range check.
        /// </summary>
        public TimeoutModeSettings(decimal? delayAfterBettingRound, decimal? delayBetweenHands, decimal? showWinnerCombination)
        {
            DelayAfterBettingRound = delayAfterBettingRound;
            DelayBetweenHands = delayBetweenHands;
            ShowWinnerCombination = showWinnerCombination;
        }

        public decimal? DelayAfterBettingRound { get; }

        public decimal? DelayBetweenHands { get; }

        public decimal? ShowWinnerCombination { get; }
    }
}
