/*
 * Abstract base storing a read-only checked flag; its protected constructor means it is only
 * created through subclasses such as the flip-out message.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Messages {
    abstract class WindfallOptionCheckedMessage {
        protected WindfallOptionCheckedMessage(bool optionChecked) {
            OptionChecked = optionChecked;
        }

        public bool OptionChecked { get; }
    }
}
