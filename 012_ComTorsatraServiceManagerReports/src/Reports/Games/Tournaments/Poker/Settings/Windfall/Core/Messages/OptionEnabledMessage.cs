/*
 * Immutable public message holding one flag, set in the constructor, telling whether an option is
 * enabled.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Messages {
    public class OptionEnabledMessage {
        public bool IsOptionEnabled { get; }

        public OptionEnabledMessage(bool isOptionEnabled) {
            IsOptionEnabled = isOptionEnabled;
        }
    }
}
