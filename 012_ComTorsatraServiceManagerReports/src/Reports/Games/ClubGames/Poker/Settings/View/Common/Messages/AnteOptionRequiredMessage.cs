/*
 * Immutable message saying whether an ante is required and whether the selected game counts as a
 * mixed game.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    public class AnteOptionRequiredMessage
    {
        public AnteOptionRequiredMessage(bool anteRequired, bool isMixedGame)
        {
            AnteRequired = anteRequired;
            IsMixedGame = isMixedGame;
        }

        public bool AnteRequired { get; }

        public bool IsMixedGame { get; }
    }
}
