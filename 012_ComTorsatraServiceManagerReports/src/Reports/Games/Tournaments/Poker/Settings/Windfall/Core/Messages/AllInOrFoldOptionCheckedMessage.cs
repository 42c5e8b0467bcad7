/*
 * Adds no members to WindfallOptionCheckedMessage; only its type separates it from the flip-out
 * message.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Messages {
    class AllInOrFoldOptionCheckedMessage : WindfallOptionCheckedMessage {
        public AllInOrFoldOptionCheckedMessage(bool optionChecked)
            : base(optionChecked) {

        }
    }
}
