/*
 * Passes its checked flag to WindfallOptionCheckedMessage and adds nothing; its type alone marks
 * the flip-out option.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Messages {
    class FlipoutOptionCheckedMessage : WindfallOptionCheckedMessage {
        public FlipoutOptionCheckedMessage(bool optionChecked) 
            : base(optionChecked) {

        }
    }
}
