/*
 * Carries one read-only checked flag set at construction; unlike the Windfall option messages, it
 * has no WindfallOptionCheckedMessage base.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Jackpot {
    class JackpotOptionCheckedMessage {
        public JackpotOptionCheckedMessage(bool optionChecked) {
            OptionChecked = optionChecked;
        }

        public bool OptionChecked { get; }
    }
}
